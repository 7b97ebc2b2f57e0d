// Stand-in for the event arguments of Syncfusion SfCalendar for Xamarin.Forms (not served).
using System;

namespace Syncfusion.SfCalendar.XForms
{
    public class MonthChangedEventArgs : EventArgs
    {
        public MonthChangedEventArgs(DateTime previous, DateTime current)
        {
            args = new VisibleDatesChangedArgs { PreviousValue = previous, CurrentValue = current };
        }

        public VisibleDatesChangedArgs args { get; }
    }

    public class VisibleDatesChangedArgs
    {
        public DateTime PreviousValue { get; internal set; }

        public DateTime CurrentValue { get; internal set; }
    }

    public class ViewModeChangedEventArgs : EventArgs
    {
        public ViewMode ViewMode { get; internal set; }

        public DateTime DateTime { get; internal set; }
    }

    public class MonthCellLoadedEventArgs : EventArgs
    {
        public DateTime Date { get; internal set; }
    }
}
