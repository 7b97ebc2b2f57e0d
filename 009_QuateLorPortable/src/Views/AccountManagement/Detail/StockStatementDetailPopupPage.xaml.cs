/*
 * Shows stock statement rows in a Syncfusion data grid, with five money columns formatted through
 * a converter. While the page is visible it forces landscape and sets an app-wide flag, which is
 * cleared again on disappearing. Row heights are worked out per row as the grid asks for them. The
 * first height query after data is bound also clears any sort descriptions, once per appearance.
 */
using QuateLor.Portable.Converters;
using QuateLor.Portable.Core;
using Syncfusion.SfDataGrid.XForms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AccountManagement.Detail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockStatementDetailPopupPage : ContentPage
    {
        /// <summary>
        /// Makes the sort-clearing step run only once per appearance; OnDisappearing resets it so
        /// the next showing clears again.
        /// </summary>
        private bool isCheckItemSource;

		public StockStatementDetailPopupPage()
        {
            InitializeComponent();

            // Column indexes follow the order of the GridTextColumn declarations in the XAML: 3 to
            // 7 are Normal, ReSecuriti, MorBank, MorFENNEVO and Margin. Reordering those columns
            // shifts which money binding lands on which column.
            dataGrid.Columns[3].DisplayBinding = new Binding { Path = "Normal", Converter = new StringToMoneyConvert() };
            dataGrid.Columns[4].DisplayBinding = new Binding { Path = "ReSecuriti", Converter = new StringToMoneyConvert() };
            dataGrid.Columns[5].DisplayBinding = new Binding { Path = "MorBank", Converter = new StringToMoneyConvert() };
            dataGrid.Columns[6].DisplayBinding = new Binding { Path = "MorFENNEVO", Converter = new StringToMoneyConvert() };
            dataGrid.Columns[7].DisplayBinding = new Binding { Path = "Margin", Converter = new StringToMoneyConvert() };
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

        private void dataGrid_QueryRowHeight(object sender, QueryRowHeightEventArgs e)
        {
            // Only rows still at the default RowHeight go on; any other row returns here, which
            // also skips the sort-clearing below.
            if (e.Height != dataGrid.RowHeight)
            {
                return;
            }

            // Row 0 keeps the default height, while every later row gets a height computed by the
            // helper.
            if (e.RowIndex != 0)
            {
                e.Height = SfDataGridHelpers.GetRowHeight(dataGrid, e.RowIndex);
                e.Handled = true;
            }

            if (dataGrid.ItemsSource != null)
            {
                if (!isCheckItemSource)
                {
                    isCheckItemSource = true;
                    // BeginInit and EndInit wrap the clear, so the view refreshes once after the
                    // sort descriptions are removed.
                    dataGrid.View.BeginInit(true);
                    dataGrid.View.SortDescriptions.Clear();
                    dataGrid.View.EndInit();
                }
            }
        }
    }
}
