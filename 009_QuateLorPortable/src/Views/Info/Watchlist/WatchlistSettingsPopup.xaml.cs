/*
 * Shows a popup page that closes when its cancel image is tapped, by popping the top page off the
 * Rg.Plugins.Popup stack. Each time a size is allocated, it re-centres the Popup element using
 * proportional bounds, narrower on iOS.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchlistSettingsPopup : PopupPage
    {
        public WatchlistSettingsPopup()
        {
            InitializeComponent();
        }

        private void CancelImage_OnTapped(object sender, EventArgs e)
        {
            CloseAllPopup();
        }

        /// <summary>
        /// Async void, so callers cannot await it; it pops one popup only.
        /// </summary>
        private async void CloseAllPopup()
        {
            if (PopupNavigation.Instance != null)
                await PopupNavigation.Instance.PopAsync();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (Device.RuntimePlatform == "iOS")
            {
                // With all flags proportional, Popup is centred at 40% of the parent's width and
                // 70% of its height.
                AbsoluteLayout.SetLayoutBounds(Popup, new Rectangle(.5, .5, .4, .7));
                AbsoluteLayout.SetLayoutFlags(Popup, AbsoluteLayoutFlags.All);
            }
            else
            {
                // Other platforms get 45% width.
                AbsoluteLayout.SetLayoutBounds(Popup, new Rectangle(.5, .5, .45, .7));
                AbsoluteLayout.SetLayoutFlags(Popup, AbsoluteLayoutFlags.All);
            }
        }
    }
}
