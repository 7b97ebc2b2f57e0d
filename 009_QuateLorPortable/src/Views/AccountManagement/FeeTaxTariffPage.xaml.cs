/*
 * Xamarin.Forms page whose Syncfusion data grid asks for each row's height; every row except index
 * 0 gets a height computed by SfDataGridHelpers, and row 0 keeps the grid's default.
 */
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AccountManagement
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeeTaxTariffPage : ContentPage
    {
        public FeeTaxTariffPage()
        {
            InitializeComponent();
        }

        private void dataGrid_QueryRowHeight(object sender, QueryRowHeightEventArgs e)
        {
            if (e.RowIndex != 0)
            {
                e.Height = SfDataGridHelpers.GetRowHeight(dataGrid, e.RowIndex);
                // Without Handled set, the grid ignores the assigned Height and keeps its default.
                e.Handled = true;
            }
        }
    }
}
