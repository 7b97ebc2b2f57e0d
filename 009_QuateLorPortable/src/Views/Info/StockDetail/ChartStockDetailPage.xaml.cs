/*
 * Shows a stock chart page held in landscape. Half a second after construction it swaps its XAML
 * content for a chart view. While visible it sets a shared App flag and forces landscape; when
 * hidden it clears the flag and drops the "DisposeChart" subscription.
 */
using System;
using QuateLor.Portable.Core;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChartStockDetailPage : ContentPage
    {
        double previousWidth;
        double previousHeight;
        public ChartStockDetailPage()
        {
            InitializeComponent();
            // Returning false makes the timer fire only once, so the chart view is built a single
            // time.
            Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
            {
                Content = new ChartStockDetailView();
                return false;
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.IsViewHorizontalPage = true;
            DependencyService.Get<IOrientationHandler>().ForceLandscape();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            App.IsViewHorizontalPage = false;
            MessagingCenter.Unsubscribe<App>(this, "DisposeChart");
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // On iOS, the last size is recorded only when the width changes.
            if (Device.RuntimePlatform == "iOS" && previousWidth != width)
            {
                previousWidth = width;
                previousHeight = height;
            }
        }
    }
}
