/*
 * Shows odd-lot sale history in a Syncfusion data grid, formats the price and request-time columns
 * through converters, and keeps the page in portrait. Each time the grid's scroll state changes,
 * an estimated content height from the bound view model's order count goes to
 * AutoScrollUpDownHelper, which can show or hide the header view and hands back updated scroll
 * state.
 */
using System;
using QuateLor.Portable.Converters;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.OddLot;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.OddLot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OddLotSaleHistoryPage : ContentPage
    {
        /// <summary>
        /// checkViewTop and localStart carry scroll state between ScrollStateChanged events; the
        /// helper returns both values and they are stored back every time.
        /// </summary>
        private bool checkViewTop = true;
        private double localStart = -1;

        /// <summary>The page, as the row templates' command source.</summary>
        private ContentPage Page => this;

        public OddLotSaleHistoryPage()
        {
            InitializeComponent();
            sfGrid.Columns[0].CellTemplate = CreateDeleteTemplate();

            //init pattern format
            sfGrid.Columns[5].DisplayBinding = new Binding
            {
                Path = "Price",
                Converter = new StringToMoneyConvert(),
            };
            sfGrid.Columns[2].DisplayBinding = new Binding
            {
                Path = "RequestTime",
                Converter = new StringToDateTime(),
                ConverterParameter = 1,
            };
        }

        protected override void OnAppearing()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                Thickness Padding = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                // Keeps the top and side safe-area insets but zeroes the bottom one, so the
                // content reaches the bottom edge of the screen.
                Padding.Bottom = 0;
                this.Padding = Padding;
            }

            base.OnAppearing();
            DependencyService.Get<IOrientationHandler>().ForcePortrait();
        }

        private void sfGrid_ScrollStateChanged(object sender, Syncfusion.SfDataGrid.XForms.ScrollStateChangedEventArgs e)
        {
            OddLotSaleHistoryPageViewModel OddLotSaleHistoryPageViewModel = (OddLotSaleHistoryPageViewModel)this.BindingContext;
            // With a null or empty list the helper is skipped and the scroll state stays as it
            // was; otherwise the estimated height is 34 per row plus 35, so 10 rows give 375.
            if (OddLotSaleHistoryPageViewModel.OddLotOrderInfos != null && OddLotSaleHistoryPageViewModel.OddLotOrderInfos.Count > 0)
            {
                (checkViewTop, localStart) = AutoScrollUpDownHelper.ScrollStateUpDown(
                   (OddLotSaleHistoryPageViewModel.OddLotOrderInfos.Count * 34) + 35,
                   sender,
                   localStart,
                   checkViewTop,
                   HeaderHistoryViewEnable,
                   DataOddLotOrderInfos,
                   HeaderHistoryView,
                   500, //animationtime in ms
                   e);
            }
        }
    }
}
