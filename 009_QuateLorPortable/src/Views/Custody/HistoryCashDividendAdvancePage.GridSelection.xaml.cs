/*
 * Copies the data grid's current selection into the view model's SelectedSecurities collection on
 * every grid tap, replacing what was there before.
 */
using QuateLor.Portable.ViewModels.Custodys;
using QuateLor.Portable.Views.MoneyTransfer.History;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    public partial class HistoryCashDividendAdvancePage : ContentPage
    {
        /// <summary>
        /// When SelectedSecurities is null, the null-conditional calls turn both the clear and each
        /// add into no-ops.
        /// </summary>
        public void SfDataGrid_OnGridTapped(object sender, GridTappedEventArgs e)
        {
            (BindingContext as HistoryCashDividendAdvanceViewModel).SelectedSecurities?.Clear();
            // The list is cleared first so that after each tap it matches the grid selection
            // instead of piling up earlier picks.
            foreach (var item in SfDataGridDividendceHistory.SelectedItems)
            {
                (BindingContext as HistoryCashDividendAdvanceViewModel).SelectedSecurities?.Add(item as HistoryCashAdvanceDividend);
            }
        }
    }

}
