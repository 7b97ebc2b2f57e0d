/*
 * Once the XAML has loaded, six columns of the rights history grid are set to show amount
 * properties formatted by StringToMoneyConvert.
 */
using QuateLor.Portable.Converters;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RightsExerciseHistoryPage : ContentPage
    {
        public RightsExerciseHistoryPage()
        {
            // This must run first, because the grid and its columns exist only after the XAML is
            // loaded.
            InitializeComponent();

            // Columns are chosen by position, so reordering them in the XAML would put amounts in
            // the wrong columns.
            DataGridRightsIssueHistory.Columns[2].DisplayBinding = new Binding ( "RightAmount",converter:new StringToMoneyConvert(), converterParameter: 2);
            DataGridRightsIssueHistory.Columns[3].DisplayBinding = new Binding("MoneyAmount", converter: new StringToMoneyConvert(), converterParameter: 2);
            DataGridRightsIssueHistory.Columns[4].DisplayBinding = new Binding("PayMoneyAmount", converter: new StringToMoneyConvert(), converterParameter: 2);
            DataGridRightsIssueHistory.Columns[5].DisplayBinding = new Binding("PayRightAmount", converter: new StringToMoneyConvert(), converterParameter: 2);
            // Column 6 is skipped and keeps its XAML binding.
            DataGridRightsIssueHistory.Columns[7].DisplayBinding = new Binding("TransferRightAmount", converter: new StringToMoneyConvert(), converterParameter: 2);
            DataGridRightsIssueHistory.Columns[8].DisplayBinding = new Binding("RightAmountAfterTransfer", converter: new StringToMoneyConvert(), converterParameter: 2);
        }
    }
}
