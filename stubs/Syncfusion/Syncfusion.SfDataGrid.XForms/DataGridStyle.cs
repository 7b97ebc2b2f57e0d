// Stand-in for Syncfusion.SfDataGrid.XForms.DataGridStyle (not served): the colours a grid asks its style for;
// the app subclasses it and overrides these.
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public class DataGridStyle
    {
        public virtual Color GetHeaderBackgroundColor()
        {
            return Color.FromHex("#F0F0F0");
        }

        public virtual Color GetHeaderForegroundColor()
        {
            return Color.Black;
        }

        public virtual Color GetRecordBackgroundColor()
        {
            return Color.White;
        }

        public virtual Color GetRecordForegroundColor()
        {
            return Color.Black;
        }

        public virtual Color GetSelectionBackgroundColor()
        {
            return Color.FromHex("#E5EEF5");
        }

        public virtual Color GetSelectionForegroundColor()
        {
            return Color.Black;
        }

        public virtual Color GetBorderColor()
        {
            return Color.LightGray;
        }

        public virtual float GetBorderWidth()
        {
            return 1;
        }

        public virtual float GetHeaderBorderWidth()
        {
            return 1;
        }

        public virtual GridLinesVisibility GetGridLinesVisibility()
        {
            return GridLinesVisibility.Both;
        }

        public virtual Color GetCaptionSummaryRowBackgroundColor()
        {
            return Color.FromHex("#F0F0F0");
        }

        public virtual Color GetCaptionSummaryRowForegroundColor()
        {
            return Color.Black;
        }

        public virtual FontAttributes GetCaptionSummaryFontAttribute()
        {
            return FontAttributes.Bold;
        }

        public virtual ImageSource GetGroupExpanderIcon()
        {
            return null;
        }

        public virtual ImageSource GetGroupCollapseIcon()
        {
            return null;
        }

        public virtual Color GetStackedHeaderBackgroundColor(int rowIndex)
        {
            return GetHeaderBackgroundColor();
        }

        public virtual Color GetStackedHeaderForegroundColor(int rowIndex)
        {
            return GetHeaderForegroundColor();
        }
    }
}
