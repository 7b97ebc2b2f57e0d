/*
 * Gives the financial figures view a bindable slot for its view model and a fixed Syncfusion grid
 * style. The style class can be set on a data grid to get gray half-point borders, white
 * backgrounds, horizontal-only lines and blue caption summaries.
 */
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using QuateLor.Portable.Configurations;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        /// <summary>
        /// Created with no default value or change callback, so it reads null until assigned.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(
            nameof(DataSource),
            typeof(FinancialFigContentViewViewModel),
            typeof(FinancialFigContentView));

        /// <summary>
        /// Every override returns a constant, so the grid's look never depends on data or state.
        /// </summary>
        public class GridStyle : DataGridStyle
        {
            public override Color GetBorderColor()
            {
                return Color.Gray;
            }

            public override float GetHeaderBorderWidth()
            {
                return 0.5f;
            }

            public override float GetBorderWidth()
            {
                return 0.5f;
            }

            public override Color GetRecordBackgroundColor()
            {
                return Color.White;
            }

            public override Color GetHeaderBackgroundColor()
            {
                return Color.White;
            }

            public override Color GetCaptionSummaryRowBackgroundColor()
            {
                return Color.White;
            }

            /// <summary>
            /// Caption summary text uses the app's configured blue, while its row background stays
            /// white.
            /// </summary>
            public override Color GetCaptionSummaryRowForegroundColor()
            {
                return AppSettings.ColorFENNEVOBlue;
            }

            /// <summary>
            /// Rows are separated by lines, but columns are not.
            /// </summary>
            public override GridLinesVisibility GetGridLinesVisibility()
            {
                return GridLinesVisibility.Horizontal;
            }

            public override FontAttributes GetCaptionSummaryFontAttribute()
            {
                return FontAttributes.None;
            }

            /// <summary>
            /// This override and the next each return the other's base icon, which swaps the two
            /// default group icons.
            /// </summary>
            public override ImageSource GetGroupCollapseIcon()
            {
                return base.GetGroupExpanderIcon();
            }

            public override ImageSource GetGroupExpanderIcon()
            {
                return base.GetGroupCollapseIcon();
            }
        }
    }
}
