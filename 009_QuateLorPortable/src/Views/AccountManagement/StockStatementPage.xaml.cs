using System;
using System.Linq;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AccountManagement
{
    /// <summary>
    /// The stock statement: the movements of the picked range with their opening and closing
    /// holdings; a row or the expand icon opens the landscape detail, the title icon the export.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StockStatementPage : ContentPage
    {
        private bool _isLoaded;

        public StockStatementPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (!_isLoaded)
            {
                _isLoaded = true;
                Load();
            }
        }

        private void HeaderView_ClickedButton(object sender, EventArgs e)
        {
            Load();
        }

        private async void Load()
        {
            if (BindingContext is StockStatementPageViewModel vm)
            {
                vm.IsLoading = true;
                await vm.GetListStockStament();
                vm.IsVisibleDataGrid = vm.StockStatementListNoGroup != null && vm.StockStatementListNoGroup.Any();
                vm.IsLoading = false;
            }
        }

        private void TappedExcel(object sender, EventArgs e)
        {
            Export(".xlsx");
        }

        private void TappedPdf(object sender, EventArgs e)
        {
            Export(".pdf");
        }

        /// <summary>Writes the shown lines to SaoKeChungKhoan_ddMMyyyy_ddMMyyyy.xlsx or .pdf.</summary>
        private void Export(string extension)
        {
            if (!(BindingContext is StockStatementPageViewModel vm))
            {
                return;
            }
            vm.IsPopup = false;
            if (vm.StockStatementListNoGroup == null || !vm.StockStatementListNoGroup.Any())
            {
                return;
            }
            var name = "SaoKeChungKhoan_" + vm.FromDate.Replace("/", "") + "_" + vm.ToDate.Replace("/", "") + extension;
            if (extension == ".xlsx")
            {
                ExportFileHelper.ExportToExcel(name, dataGrid);
            }
            else
            {
                ExportFileHelper.ExportToPdf(name, dataGrid, 0);
            }
        }
    }
}
