/*
 * Forces the device orientation for a chart page: it starts in landscape, each tap on the rotate
 * control switches between landscape and portrait, and on Android a "DisposeChart" message, heard
 * only while the page is shown, clears the chart's symbol and returns to portrait.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Resources;

namespace QuateLor.Portable.Views.Chart
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChartsPage : ContentPage
    {
        double previousWidth = 0;
        double previousHeight = 0;
        public ChartsPage()
        {
            // Starts true so that the first OnAppearing forces landscape.
            _isLandscape = true;

            InitializeComponent();
          
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetLandscape(_isLandscape);
            if (Device.RuntimePlatform == Device.Android)
            {
                // The matching Unsubscribe in OnDisappearing limits this handler to the time the
                // page is visible.
                MessagingCenter.Subscribe<App>(this, "DisposeChart", app =>
                {
                    // Marshalled to the main thread because it changes a view property and the
                    // orientation.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // FindByName gives null when no element is named "Chart"; then only the
                        // orientation is reset.
                        var chart = Content.FindByName<ChartDetail>("Chart");
                        if (chart != null)
                            chart.Symbol = "";
                        SetLandscape(false);
                    });
                });
            }
        }
        private void SetLandscape(bool isLandscape)
        {
            if (isLandscape)
            {
                DependencyService.Get<IOrientationHandler>().ForceLandscape();
            }
            else
            {
                DependencyService.Get<IOrientationHandler>().ForcePortrait();
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<App>(this, "DisposeChart");
        }
        private bool _isLandscape;
        private void RotateScreenTapped(object sender, EventArgs e)
        {

            // Starting from true, the first tap forces portrait and the second tap forces
            // landscape again.
            _isLandscape = !_isLandscape;
            SetLandscape(_isLandscape);

        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // The stored size changes only on iOS, and only when the width differs from the last
            // one stored.
            if (Device.RuntimePlatform == Device.iOS && previousWidth != width)
            {
                previousWidth = width;
                previousHeight = height;
            }
        }

        private void AnimationView_OnClickedicked(object sender, EventArgs e)
        {
            DependencyService.Get<IToastMessage>().ToastMessage(AppResources._1111295);
        }
    }
}
