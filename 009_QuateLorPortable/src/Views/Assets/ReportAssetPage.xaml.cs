/*
 * Defers building the page's real content until Prism first marks it active, then replaces the
 * content with a ReportAssetView half a second later. After that, each appear and disappear
 * registers or unregisters messages on the AssetView in the first tab of the "tabView" control. On
 * iOS the page pads for the safe area. Pressing back clears an app-wide flag.
 */
using Prism;
using Prism.Events;
using System;
using System.Diagnostics;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Assets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportAssetPage : ContentPage, IActiveAware
    {
        /// <summary>
        /// Set once the deferred load has been scheduled; it stops a second scheduling and tells
        /// the appear/disappear handlers that the tab view may exist.
        /// </summary>
        bool _isFirst = false;
        bool _isActive;

        public event EventHandler IsActiveChanged;

        public bool IsActive
        {
            get => _isActive;
            set
            {
                // Fires IsActiveChanged only on a real change, so setting the same value twice
                // raises nothing.
                if (_isActive != value)
                {
                    _isActive = value;
                    IsActiveChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public ReportAssetPage()
        {
            this.InitializeComponent();
            IsActiveChanged += (s, e) =>
            {
                if (IsActive && !_isFirst)
                {
                    _isFirst = true;
                    // Returning false from the callback makes the timer run once.
                    Device.StartTimer(TimeSpan.FromSeconds(0.5), () =>
                    {
                        var stopwatch = new Stopwatch();
                        stopwatch.Start();
                        this.Content = new ReportAssetView();
                        stopwatch.Stop();
                        return false;
                    });
                }
            };
        }

        protected override bool OnBackButtonPressed()
        {
            // Cleared before the default back handling runs.
            App.IsActiveReportAssetPage = false;
            return base.OnBackButtonPressed();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if(_isFirst)
            {
                var tabview = this.Content.FindByName<Syncfusion.XForms.TabView.SfTabView>("tabView");
                if(tabview != null && tabview.Items != null && tabview.Items.Any())
                {
                    // The first tab's content must be an AssetView, or this cast throws.
                    var firstView = (AssetView)tabview.Items[0].Content;
                    firstView?.RegisterMessage();
                }
            }
            // Keeps the top, left and right safe-area insets but uses zero bottom padding.
            if (Device.RuntimePlatform == "iOS")
            {
                // IOS Fix Extend Bottom
                Thickness t = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                t.Bottom = 0;
                this.Padding = t;

            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (_isFirst)
            {
                var tabview = this.Content.FindByName<Syncfusion.XForms.TabView.SfTabView>("tabView");
                if (tabview != null && tabview.Items != null && tabview.Items.Any())
                {
                    var firstView = (AssetView)tabview.Items[0].Content;
                    // Mirrors the registration done in OnAppearing.
                    firstView?.UnRegisterMessage();
                }
            }
        }
    }
}
