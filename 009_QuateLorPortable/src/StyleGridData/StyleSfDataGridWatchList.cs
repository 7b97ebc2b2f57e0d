/*
 * Styles a watch-list SfDataGrid with white header and record text over fixed hex backgrounds,
 * plus its own background for caption summary rows. Cell and header borders are 2 wide on Android
 * and 1 on every other platform.
 */
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;

namespace QuateLor.Portable.StyleGridData
{
    public class StyleSfDataGridWatchList : DataGridStyle
    {
        public override float GetBorderWidth()
        {
            if (Device.RuntimePlatform == "Android")
                return 2;
            else
                return 1;
        }

        /// <summary>
        /// Header borders follow the same rule as cell borders, so the two stay equal on each
        /// platform.
        /// </summary>
        public override float GetHeaderBorderWidth()
        {
            if (Device.RuntimePlatform == "Android")
                return 2;
            else
                return 1;
        }
        public override Color GetHeaderBackgroundColor()
        {
            return Color.FromHex("#666666");
        }
        public override Color GetHeaderForegroundColor()
        {
            return Color.White;
        }

        public override Color GetRecordForegroundColor()
        {
            return Color.White;
        }

        public override Color GetCaptionSummaryRowBackgroundColor()
        {
            return Color.FromHex("#e6e6e6");
        }
        /// <summary>
        /// Works with the white text from GetRecordForegroundColor, so changing either color means
        /// checking that record text stays readable.
        /// </summary>
        public override Color GetRecordBackgroundColor()
        {
            return Color.FromHex("#444444");
        }
    }
}
