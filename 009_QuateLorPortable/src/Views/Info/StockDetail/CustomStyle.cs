/*
 * Supplies a Syncfusion data grid style with horizontal grid lines only and dark grey text for
 * headers and records; each override replaces one default of the base style.
 */
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public class CustomStyle : Syncfusion.SfDataGrid.XForms.DataGridStyle
    {
        public override Syncfusion.SfDataGrid.XForms.GridLinesVisibility GetGridLinesVisibility()
        {
            return Syncfusion.SfDataGrid.XForms.GridLinesVisibility.Horizontal;
        }
        public override Color GetHeaderForegroundColor()
        {
            return Color.FromHex("#333333");
        }

        /// <summary>
        /// Uses the same hex value as the header colour, so both text colours must be edited
        /// together to stay matched.
        /// </summary>
        public override Color GetRecordForegroundColor()
        {
            return Color.FromHex("#333333");
        }
    }
}
