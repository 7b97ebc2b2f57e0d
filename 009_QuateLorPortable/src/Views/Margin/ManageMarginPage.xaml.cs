/*
 * Hosts the margin-management screen: the constructor registers the page with the running App, the
 * first appearance forces portrait and loads ManageMarginView after a one-second timer, and every
 * disappearance drops four App-keyed MessagingCenter subscriptions.
 */
using System;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageMarginPage : ContentPage
    {
        App myApp;
        /// <summary>
        /// Set on the first OnAppearing so later appearances keep the built view instead of
        /// scheduling another timer.
        /// </summary>
        bool _isFirst;
        public ManageMarginPage()
        {
            InitializeComponent();
            myApp = Xamarin.Forms.Application.Current as App;
            // If Current is not an App, the page is not recorded as current.
            if (myApp != null)
            {
                myApp.Page = CurrentPage.ManageMargin;
                myApp.CurrentShowPage = this;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            DependencyService.Get<IOrientationHandler>().ForcePortrait();
            if (!_isFirst)
            {
                _isFirst = true;
                // Returning false makes the timer fire once.
                Device.StartTimer(TimeSpan.FromSeconds(1), () => {
                    Content = new ManageMarginView();
                    return false;
                });
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Removes only the subscriptions held by the App object itself for these messages.
            MessagingCenter.Unsubscribe<App>((App)Xamarin.Forms.Application.Current, "PayViewModelErrorPassword");
            MessagingCenter.Unsubscribe<App>((App)Xamarin.Forms.Application.Current, "RenewViewModelErrorPassword");
            MessagingCenter.Unsubscribe<App>((App)Xamarin.Forms.Application.Current, "PaySearchStockCodeEntryFocus");
            MessagingCenter.Unsubscribe<App>((App)Xamarin.Forms.Application.Current, "RenewSearchStockCodeEntryFocus");
        }
    }
}
