/*
 * Supplies fixed colors for a Syncfusion SfDataGrid. Stacked and normal headers share one
 * background, and normal header text takes AppSettings.ColorFENNEVOBlue while stacked header text
 * uses a hex value. Record and selected text are black, and the selection background comes from
 * AppSettings.
 */
using QuateLor.Portable.Configurations;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
namespace QuateLor.Portable.StyleGridData
{
    public class StyleGridData : DataGridStyle
    {
        /// <summary>
        /// rowIndex is ignored, so every stacked header row gets the same color.
        /// </summary>
        public override Color GetStackedHeaderForegroundColor(int rowIndex)
        {
            return Color.FromHex("#0064B4");
        }
        public override Color GetStackedHeaderBackgroundColor(int rowIndex)
        {
            return Color.FromHex("#e5e5e5");
        }
        public override Color GetHeaderBackgroundColor()
        {
            return Color.FromHex("#e5e5e5");
        }
        public override Color GetHeaderForegroundColor()
        {
            return AppSettings.ColorFENNEVOBlue; 
        }
        public override Color GetRecordForegroundColor()
        {
            return Color.Black;
        }
        public override Color GetSelectionBackgroundColor()
        {
            return AppSettings.ColorFENNEVOLightGray;
        }
        public override Color GetSelectionForegroundColor()
        {
            return Color.Black;
        }
    }
}
