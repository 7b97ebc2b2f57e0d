/*
 * Styles an SfDataGrid with borders 2 wide on Android and 1 elsewhere. The header background is
 * the same hex value as in StyleGridData, and header text is AppSettings.ColorBlack.
 */
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using QuateLor.Portable.Configurations;

namespace QuateLor.Portable.StyleGridData
{
    public class StyleGridDataModify : DataGridStyle
    {
        public override float GetBorderWidth()
        {
            // Compares against the literal "Android". iOS and every other platform get width 1.
            if (Device.RuntimePlatform == "Android")
                return 2;
            else
                return 1;
        }

        public override float GetHeaderBorderWidth()
        {
            if (Device.RuntimePlatform == "Android")
                return 2;
            else
                return 1;
        }
        public override Color GetHeaderBackgroundColor()
        {
            return Color.FromHex("#e5e5e5");
        }
        public override Color GetHeaderForegroundColor()
        {
            return AppSettings.ColorBlack;
        }
    }
}
