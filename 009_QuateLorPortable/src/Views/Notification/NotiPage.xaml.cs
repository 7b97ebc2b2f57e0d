/*
 * Forces portrait orientation whenever the notification page appears, and records on the shared
 * App whether the page is in watchlist context. On iOS, that flag then decides the page padding.
 * Back presses and taps on a notification's BoxView are passed to the bound NotiPageViewModel.
 */
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using System;
using QuateLor.Portable.ViewModels.Notification;
using QuateLor.Portable.Models.Notification;

namespace QuateLor.Portable.Views.Notification
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotiPage : ContentPage
    {
        public NotiPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            var app = Xamarin.Forms.Application.Current as App;
            base.OnAppearing();
            DependencyService.Get<IOrientationHandler>().ForcePortrait();

            // Watchlist context is set when coming from WatchList, kept when coming from
            // SettingNoti while already set, and cleared for any other page.
            if (app.Page == CurrentPage.WatchList)
            {
                app.IsWatchlist = true;
            }
            else if (app.Page == CurrentPage.SettingNoti && app.IsWatchlist)
            {
                app.IsWatchlist = true;
            }
            else
            {
                app.IsWatchlist = false;
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS, padding follows the safe-area insets, except that the top becomes 40 in
                // watchlist context and the other sides are set to zero.
                Device.BeginInvokeOnMainThread(() =>
                {
                    var safeInset = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<iOS>());
                    if (app.IsWatchlist)
                    {
                        safeInset.Top = 40;
                    }

                    safeInset.Bottom = 0;
                    safeInset.Left = 0;
                    safeInset.Right = 0;
                    this.Padding = safeInset;
                });
            }
        }

        protected override bool OnBackButtonPressed()
        {
            ((NotiPageViewModel)BindingContext).MenuBack();
            // Returning true stops the default back navigation, so only MenuBack handles it.
            return true;
        }

        private void ShowAllNotification_OnTapped(object sender, EventArgs e)
        {
            // The tapped BoxView's binding context carries the notification; if it is not a
            // NotiModelExtension, the tap does nothing.
            var selectedNoti = (sender as BoxView).BindingContext as NotiModelExtension;
            if (selectedNoti != null)
            {
                var vm = BindingContext as NotiPageViewModel;
                if (vm != null)
                {
                    vm.ShowMaxLineLabelCommand.Execute(selectedNoti);
                }
            }
        }
    }
}
