/*
 * Gives a Syncfusion data grid fixed colors and sizes by overriding DataGridStyle getters, which
 * the grid calls when it draws. Each getter returns a constant, so nothing here reads page or view
 * model state.
 */
using Syncfusion.SfDataGrid.XForms;
using QuateLor.Portable.ViewModels.Info;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Color = Xamarin.Forms.Color;

namespace QuateLor.Portable.Views.Info
{
	public partial class WatchlistPage
	{
        public class GridStyle : DataGridStyle
        {
            public override Color GetBorderColor()
            {
                return Color.Gray;
            }

            public override float GetHeaderBorderWidth()
            {
                return 0.01f;
            }

            public override float GetBorderWidth()
            {
                // Cell borders get zero width, which matches the grid lines switched off below.
                return 0f;
            }

            public override Color GetRecordBackgroundColor()
            {
                return Color.FromHex("#434343");
            }

            public override Color GetHeaderBackgroundColor()
            {
                return Color.Gray;
            }

            public override GridLinesVisibility GetGridLinesVisibility()
            {
                return GridLinesVisibility.None;
            }

            public override Color GetSelectionBackgroundColor()
            {
                // Selected rows turn black against the record background set above.
                return Color.Black;
            }
        }
    }
}
