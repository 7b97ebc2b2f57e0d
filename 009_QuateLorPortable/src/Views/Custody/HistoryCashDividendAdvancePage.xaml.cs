/*
 * Sets up a page whose data grid shows cash dividend advance history, formatting three amount
 * columns through a money converter at construction, and offers a helper that later turns a grid's
 * selection off.
 */
using QuateLor.Portable.Converters;
using System;
using System.Runtime.CompilerServices;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryCashDividendAdvancePage : ContentPage
    {
        public HistoryCashDividendAdvancePage()
        {
            InitializeComponent();

            // Columns are addressed by position, so indices 2, 3 and 4 must match the column order
            // declared in the markup; each binding passes parameter 2 to the converter.
            SfDataGridDividendceHistory.Columns[2].DisplayBinding = new Binding()
            {
                Path = "StxinUngTruoc",
                Converter = new StringToMoneyConvert(),
                ConverterParameter = 2
            };

            SfDataGridDividendceHistory.Columns[3].DisplayBinding = new Binding()
            {
                Path = "AdvFee",
                Converter = new StringToMoneyConvert(),
                ConverterParameter = 2
            };

            SfDataGridDividendceHistory.Columns[4].DisplayBinding = new Binding()
            {
                Path = "AdvAmount",
                Converter = new StringToMoneyConvert(),
                ConverterParameter = 2
            };
        }

        private void ResetSelectModeSfDataGrid(object sender)
        {
            SfDataGrid sfdatagrid = sender as SfDataGrid;
            // The callback returns false, so the timer fires once, 100 ms later, instead of
            // repeating.
            Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
            {
                // The grid passes through SingleDeselect and ends with selection mode None.
                sfdatagrid.SelectionMode = Syncfusion.SfDataGrid.XForms.SelectionMode.SingleDeselect;
                sfdatagrid.SelectionMode = Syncfusion.SfDataGrid.XForms.SelectionMode.None;
                return false;
            });
        }
    }
}
