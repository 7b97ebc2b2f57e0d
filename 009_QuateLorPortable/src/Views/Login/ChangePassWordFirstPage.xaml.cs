/*
 * A XAML page that pads itself to the iOS safe area and forces portrait on each appearance, asks
 * before closing the app on back press, and removes its web view on leaving when it has no source
 * or no live session.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Login;
using QuateLor.Portable.Resources;

namespace QuateLor.Portable.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePassWordFirstPage : ContentPage
    {
        public ChangePassWordFirstPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeInsets = On<iOS>().SafeAreaInsets();
                // Zeroing only the bottom inset keeps top and side safe-area padding but lets
                // content reach the bottom edge.
                safeInsets.Bottom = 0;
                Padding = safeInsets;
            }
            DependencyService.Get<IOrientationHandler>(DependencyFetchTarget.GlobalInstance).ForcePortrait();
        }

        protected override bool OnBackButtonPressed()
        {
            // The override must answer synchronously, so the alert runs on the main thread after
            // this method returns.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var answer = await DisplayAlert(
                    AppResources.NOTIFICATION, 
                    AppResources.NOTIFYCLOSEAPP, 
                    "OK", 
                    "Cancel");
                if (answer)
                {
                    // Cleared before closing; if no close service is registered, the
                    // null-conditional call does nothing.
                    ErrorCodeHelper.IsAppearingChangePwFirst = false;
                    DependencyService.Get<ICloseApplication>(DependencyFetchTarget.GlobalInstance)?.CloseApp();
                }
            });

            // Returning true consumes every back press, so the page is never popped, even on
            // Cancel.
            return true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // A null binding context skips the session check, so only a missing source removes the
            // web view then.
            if (webView.Source == null || (BindingContext != null && !(BindingContext as ChangePassWordFirstPageViewModel).IsAliveSession))
            {
                view.Children.Remove(webView);
            }

        }
    }
}
