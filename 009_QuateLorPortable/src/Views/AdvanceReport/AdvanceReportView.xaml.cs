/*
 * Shows the advance report in a Syncfusion data grid and formats three of its columns as money. On
 * each scroll-state change it asks AutoScrollUpDownHelper what to do, passing a height computed
 * from the row count. It keeps the returned flag and position in two fields for the next event.
 */
using System;
using QuateLor.Portable.Converters;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.AdvanceReport;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AdvanceReport
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvanceReportView : ContentView
    {
        private bool checkViewTop = true;
        private double localStart = -1;

        public AdvanceReportView()
        {
            InitializeComponent();
            // Columns are set by index, so this must run after InitializeComponent has created
            // dataGrid.
            dataGrid.Columns[1].DisplayBinding = new Binding { Path = "TotalAmount", Converter = new StringToMoneyConvert() };
            dataGrid.Columns[3].DisplayBinding = new Binding { Path = "advAmount", Converter = new StringToMoneyConvert() };
            dataGrid.Columns[4].DisplayBinding = new Binding { Path = "advFee", Converter = new StringToMoneyConvert() };
        }

        /// <summary>
        /// Tự động ẩn bộ lọc khi vuốt hiển thị của bảng UpDown
        /// </summary>
        private void dataGrid_ScrollStateChanged(object sender, Syncfusion.SfDataGrid.XForms.ScrollStateChangedEventArgs e)
        {
            var viewModel = (AdvanceReportPageViewModel)this.BindingContext;
            // With no rows the method returns early and leaves both fields unchanged.
            if (viewModel.AdvanceLstItemData == null || viewModel.AdvanceLstItemData.Count <= 0)
            {
                return;
            }
            // The height grows with the row count: 10 items give 10*34+35 = 375.
            var result = AutoScrollUpDownHelper.ScrollStateUpDown(viewModel.AdvanceLstItemData.Count * 34 + 35, sender, localStart, checkViewTop, ViewOddLotSaleHistoryEnable, DataOddLotSaleHistory, ViewOddLotSaleHistory, 500, e);
            checkViewTop = result.Item1;
            localStart = result.Item2;
        }
    }
}
