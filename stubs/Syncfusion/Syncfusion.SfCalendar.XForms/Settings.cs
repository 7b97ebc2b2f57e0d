// Stand-in for Syncfusion SfCalendar's settings and enums (not served): the values the app sets.
using Xamarin.Forms;

namespace Syncfusion.SfCalendar.XForms
{
    public enum ViewMode
    {
        MonthView,
        YearView,
        Decade
    }

    public enum SelectionShape
    {
        Fill,
        Circle
    }

    public enum DateTextAlignment
    {
        Center
    }

    public enum TransitionMode
    {
        Float
    }

    public class MonthViewSettings
    {
        public Color WeekEndTextColor { get; set; }

        public DateTextAlignment DateTextAlignment { get; set; }

        public Color CurrentMonthBackgroundColor { get; set; }

        public Color CurrentMonthTextColor { get; set; }

        public Color DateSelectionColor { get; set; }

        public SelectionShape SelectionShape { get; set; }

        public Color TodayTextColor { get; set; }

        public Color SelectedDayTextColor { get; set; }

        public Color PreviousMonthTextColor { get; set; }

        public Color TodaySelectionBackgroundColor { get; set; }

        public string DayCellFontFamily { get; set; }

        public string DayHeaderFontFamily { get; set; }

        public Color TodayBorderColor { get; set; }
    }

    public class MonthLabelSettings
    {
        public string DateFormat { get; set; }

        public double DayLabelSize { get; set; }

        public string DayFormat { get; set; }

        public double DateLabelSize { get; set; }
    }
}
