/*
 * Shows cash statement rows in two Syncfusion data grids while the device is forced into
 * landscape. The constructor makes columns 1 to 3 of both grids display their values as money
 * through StringToMoneyConvert. OnAppearing raises the app-wide horizontal flag, and
 * OnDisappearing lowers it and clears isCheckItemSource. The row height handlers size data rows to
 * their content, and the first grid also drops its sort descriptions once per visit.
 */
using QuateLor.Portable.Converters;
using System;
using QuateLor.Portable.Core;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AccountManagement.Detail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CashStatementDetailPopupPage : ContentPage
    {
        /// <summary>
        /// Set once the first grid's sort descriptions are cleared, so the reset runs once per
        /// visit; OnDisappearing clears it for the next visit.
        /// </summary>
        private bool isCheckItemSource;


        public CashStatementDetailPopupPage()
        {
            InitializeComponent();
            // Column 0 keeps its XAML binding; the grids must define at least four columns, or the
            // indexing throws.
            dataGrid.Columns[1].DisplayBinding = new Binding { Path = "TmpCredit", Converter = new StringToMoneyConvert() };
            dataGrid.Columns[2].DisplayBinding = new Binding { Path = "TmpDebit", Converter = new StringToMoneyConvert() };
            dataGrid.Columns[3].DisplayBinding = new Binding { Path = "AvaiBalanceExtend", Converter = new StringToMoneyConvert() };

            dataGridNoGroup.Columns[1].DisplayBinding = new Binding { Path = "TmpCredit", Converter = new StringToMoneyConvert() };
            dataGridNoGroup.Columns[2].DisplayBinding = new Binding { Path = "TmpDebit", Converter = new StringToMoneyConvert() };
            dataGridNoGroup.Columns[3].DisplayBinding = new Binding { Path = "AvaiBalanceExtend", Converter = new StringToMoneyConvert() };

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
            isCheckItemSource = false;

        }

        private void DataGrid_OnQueryRowHeight(object sender, QueryRowHeightEventArgs e)
        {
            // Only rows still at the default height are resized, so heights already changed are
            // left alone.
            if (e.Height == (dataGrid as SfDataGrid).RowHeight)
            {
                // Row index 0 keeps the default height.
                if (e.RowIndex != 0)
                {
                    e.Height = SfDataGridHelpers.GetRowHeight((dataGrid as SfDataGrid), e.RowIndex, null);
                    e.Handled = true;
                }
                // Without the guard, the sorts would be cleared on every row height query, undoing
                // any sort applied later during the visit.
                if (dataGrid.ItemsSource != null && !isCheckItemSource)
                {
                    isCheckItemSource = true;
                    // BeginInit and EndInit wrap the clear so the view refreshes once, not per
                    // change.
                    dataGrid.View.BeginInit(true);
                    dataGrid.View.SortDescriptions.Clear();
                    dataGrid.View.EndInit();
                }
            } 
        }

        private void dataGridNoGroup_OnQueryRowHeight(object sender, QueryRowHeightEventArgs e)
        {
            if (e.Height == (dataGrid as SfDataGrid).RowHeight)
            {
                if (e.RowIndex != 0)
                {
                    // Same sizing for the second grid, which has no sort reset.
                    e.Height = SfDataGridHelpers.GetRowHeight((dataGridNoGroup as SfDataGrid), e.RowIndex, null);
                    e.Handled = true;
                }
            }
        }

    }
}
