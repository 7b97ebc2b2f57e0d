/*
 * Shows a grid whose second column renders the Money property through StringToMoneyConvert, then
 * sizes the SfGrid container to fit the loaded rows.
 */
using QuateLor.Portable.Converters;
using Syncfusion.SfDataGrid.XForms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace QuateLor.Portable.Views.Assets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoneyView : ContentView
    {
        public MoneyView()
        {
            // Must come before the column access, since dataGrid exists only after this call.
            InitializeComponent();
            ((GridTextColumn)dataGrid.Columns[1]).DisplayBinding = new Binding
            {
                Path = "Money",
                Converter = new StringToMoneyConvert()
            };
        }

        void DataGrid_GridLoaded(System.Object sender, Syncfusion.SfDataGrid.XForms.GridLoadedEventArgs e)
        {
            if (dataGrid.View != null) {
                // For example, 5 records with a row height of 40 and a header of 50 give 250, so
                // HeightRequest becomes 350.
                double Height = dataGrid.View.Records.Count * dataGrid.RowHeight + dataGrid.HeaderRowHeight;
                SfGrid.HeightRequest = Height + 100;
            }
        }
    }
}
