/*
 * Chart panel for the stock detail screen; tapping back clears the app-wide horizontal-page flag,
 * then asks the platform orientation handler for portrait.
 */
using System;
using QuateLor.Portable.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChartStockDetailView : ContentView
    {
        public ChartStockDetailView()
        {
            InitializeComponent();
        }

        private void GoBackTapped(object sender, EventArgs e)
        {
            App.IsViewHorizontalPage = false;
            // The handler is looked up through DependencyService on every tap.
            DependencyService.Get<IOrientationHandler>().ForcePortrait();
        }
    }
}
