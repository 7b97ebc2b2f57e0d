/*
 * Shows the money-transfer history in a data grid and adjusts the page's layout and orientation
 * when it appears. The second column's Quantity is formatted as money, and the cancel column gets
 * cells built by CreateDeleteLayout. On iOS, only the top safe-area inset is applied as padding.
 * On each scroll-state change, two fields go into AutoScrollUpDownHelper and are overwritten with
 * what it returns, so they carry state from one event to the next.
 */
using QuateLor.Portable.Helpers;
using Syncfusion.SfDataGrid.XForms;
using QuateLor.Portable.ViewModels.MoneyTransfer;
using Xamarin.Forms;
using System;
using QuateLor.Portable.Core;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace QuateLor.Portable.Views.MoneyTransfer.History
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryTransfersPage : ContentPage
    {
        /// <summary>
        /// Holds -1 until the first scroll event replaces it with the location the helper returns.
        /// </summary>
        double locationStartTransfersHis = -1;
        bool scrollUpTransfersHis = true;
        public HistoryTransfersPage()
        {
            InitializeComponent();

            // Columns are picked by index, so reordering the columns in XAML would move this money
            // formatting onto a different column.
            DataGridTransferHis.Columns[1].DisplayBinding = new Binding()
            {
                Path = "Quantity",
                Converter = new Converters.StringToMoneyConvert()
            };
            CancelColumn.CellTemplate = new DataTemplate(CreateDeleteLayout);
        }
        private void SfGrid_QueryRowStyle(object sender, QueryRowStyleEventArgs e)
        {

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            DependencyService.Get<IOrientationHandler>().ForcePortrait();

           
            if (Device.RuntimePlatform == "iOS")
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    var safe = On<iOS>().SafeAreaInsets();
                    // With bottom, left and right zeroed, only the top inset pads the page.
                    safe.Bottom = 0;
                    safe.Left = 0;
                    safe.Right = 0;
                    Padding = safe;
                });
            }
        }

        private void sfGrid_ScrollStateChanged(object sender, ScrollStateChangedEventArgs e)
        {
            // The direct cast throws if BindingContext is any other type.
            var viewModel = (HistoryTransfersPageViewModel)this.BindingContext;

            // Returning here on a null or empty list keeps the helper from running with nothing to
            // scroll. Otherwise the threshold grows with the row count, for example 10 rows give
            // 10 * 33 + 33 = 363.
            if (viewModel.ListHisTransfer == null || viewModel.ListHisTransfer.Count <= 0) return;

            (scrollUpTransfersHis, locationStartTransfersHis) = AutoScrollUpDownHelper.ScrollStateUpDown(minThresold: viewModel.ListHisTransfer.Count * 33 + 33,
                sender: sender,
                location: locationStartTransfersHis,
                isScrollUp: scrollUpTransfersHis,
                viewTopEnable: ViewTopEnableTransfersHis,
                gridContent: GridContentTransfersHis,
                viewHeader: ViewHeaderHis,
                timeout: 500,
                e: e
                );
        }
    }
}
