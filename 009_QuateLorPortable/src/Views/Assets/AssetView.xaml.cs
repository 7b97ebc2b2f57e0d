using QuateLor.Portable.Converters;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.Dto;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Assets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssetView : ContentView
    {
        public AssetView()
        {
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            InitializeComponent();
            dataGrid.Columns[1].DisplayBinding = new Binding
                {Path = "ValExtend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[2].DisplayBinding = new Binding
                {Path = "MOExtend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[3].DisplayBinding = new Binding
                {Path = "REExtend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[4].DisplayBinding = new Binding
                {Path = "Stockt0Extend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[5].DisplayBinding = new Binding
                {Path = "Stockt1Extend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[6].DisplayBinding = new Binding
                {Path = "Stockt2Extend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[7].DisplayBinding = new Binding
                {Path = "PendingQttyExtend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[8].DisplayBinding = new Binding
                {Path = "AvailableQtyExtend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[9].DisplayBinding = new Binding
                {Path = "Lastest_PriceExtend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[10].DisplayBinding = new Binding
                {Path = "Total_Lastest_Price", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[11].DisplayBinding = new Binding
                {Path = "AvgPriceExtend", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[12].DisplayBinding = new Binding
                {Path = "Total_AvgPrice", Converter = new StringToMoneyConvert()};
            dataGrid.Columns[13].DisplayBinding = new Binding
                {Path = "Imcome", Converter = new StringToMoneyConvert()};
            stopWatch.Stop();
        }

        public void RegisterMessage()
        {
            MessagingCenter.Subscribe<App>((Application.Current as App), AppConstants.ParameterConstants.ClearHighLightItem,
                async (sender) =>
                {
                    if (dataGrid.SelectedItem == null) return;
                    var row = (AssetStockItemDto) dataGrid.SelectedItem;
                    if (row.SymbolExtend == "Total" || row.SymbolExtend == "Tổng")
                    {
                        dataGrid.SelectionController.DataGrid.ClearSelection();
                        return;
                    }

                    await Task.Delay(TimeSpan.FromMilliseconds(100));

                    dataGrid.SelectionController.DataGrid.ClearSelection();
                });
        }

        public void UnRegisterMessage()
        {
            MessagingCenter.Unsubscribe<App>((Application.Current as App), AppConstants.ParameterConstants.ClearHighLightItem);
        }

        private void dataGrid_GridTapped(object sender, GridTappedEventArgs e)
        {
            var obj = dataGrid.SelectedItem;
        }
    }
}
