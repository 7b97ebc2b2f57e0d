/*
 * Wraps a calendar control in a custom header with month and year labels and arrow buttons. The
 * constructor styles the month grid and subscribes to MonthChanged, which keeps the header labels
 * and the stored month and year in step with what the grid shows. Tapping the month label opens
 * the year view, and tapping the year label opens the decade view. The _isPressMonth flag records
 * which label was tapped, so calendar_OnViewModeChanged can tell that a year was picked in the
 * decade view and jump back to the month grid. RegisterSelectDate and UnRegisterSelectDate add and
 * remove a MessagingCenter listener that moves the grid back to the selected date.
 */
using System;
using System.Globalization;
using QuateLor.Portable.Helpers;
using FFImageLoading.Forms;
using Syncfusion.SfCalendar.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.History
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalendarView : ContentView
    {
        /// <summary>
        /// Month and year the grid last showed, as reported by MonthChanged; both hold -1 until
        /// that event first fires.
        /// </summary>
        private int _month;
        private int _year;
        /// <summary>
        /// True when the month label opened the year view, false when the year label opened the
        /// decade view.
        /// </summary>
        private bool _isPressMonth;
        public CalendarView()
        {
            // The -1 sentinel is checked in calendar_OnViewModeChanged, which falls back to the
            // current month while it is still set.
            _month =-1;
            _year = -1;
            InitializeComponent();
            MonthLabelSettings monthLabelSettings = new MonthLabelSettings()
            {
                DateFormat = "dd",
                DayLabelSize = 20,
                DayFormat = "EEE",
                DateLabelSize = 20
            };
            MonthViewSettings monthViewSettings = new MonthViewSettings()
            {
                WeekEndTextColor = Color.FromHex("#C9C9C9"),
                DateTextAlignment = DateTextAlignment.Center,
                CurrentMonthBackgroundColor = Color.FromHex("#FFFFFF"),
                CurrentMonthTextColor = Color.FromHex("#000000"),
                DateSelectionColor = Color.FromHex("#1d61ac"),
                SelectionShape = SelectionShape.Circle,
                TodayTextColor = Color.FromHex("#1d61ac"),
                SelectedDayTextColor = Color.FromHex("#FFFFFF"),
                PreviousMonthTextColor = Color.FromHex("#C9C9C9"),
                TodaySelectionBackgroundColor = Color.FromHex("#1d61ac"),
                DayCellFontFamily = (string)Application.Current.Resources["FontFamilyLight"],
                DayHeaderFontFamily = (string)Application.Current.Resources["FontFamilyLight"],
                TodayBorderColor = Color.FromHex("#1D61AC"),
            };
            calendar.MonthViewSettings = monthViewSettings;
            calendar.Locale = CultureInfo.CurrentCulture;
            // This runs after InitializeComponent because the calendar field is created by that
            // call.
            calendar.MonthChanged += Calendar_MonthChanged;
        }

        public void ResetDate()
        {
            // SelectedDate is nullable; with no selection, the displayed month is left as it is.
            if (calendar.SelectedDate != null)
            {
                calendar.MoveToDate = (DateTime)calendar.SelectedDate;
            }
        }

        private void Calendar_MonthChanged(object sender, MonthChangedEventArgs e)
        {
            // The month name comes from the current culture, matching the Locale set on the
            // calendar.
            Month.Text = $"{CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(e.args.CurrentValue.Month)}";
            _month = e.args.CurrentValue.Month;
            _year = e.args.CurrentValue.Year;
            Year.Text = e.args.CurrentValue.Year.ToString();
        }

        private void Right_Clicked(object sender, EventArgs e)
        {
            // Flashes the button background as touch feedback, then pages the grid; the paging
            // raises MonthChanged, which refreshes the labels.
            BackgroundColorChangerHelper.ChangeBackGroundColorIndex(RightBtn, "C9C9C9", 0.1);
            calendar.Forward();
        }

        private void Left_Clicked(object sender, EventArgs e)
        {
            BackgroundColorChangerHelper.ChangeBackGroundColorIndex(LeftBtn, "C9C9C9", 0.1);
            calendar.Backward();
        }

        private void Calendar_OnOnMonthCellLoaded(object sender, MonthCellLoadedEventArgs e)
        {
        }

        public void RegisterSelectDate()
        {
            ResetViewMode();
            // Returns the grid to the month view before listening, so each registration starts on
            // the month grid.
            MessagingCenter.Subscribe<App>(Application.Current as App, "ResetDate", sender =>
            {
                ResetDate();
            });
        }

        public void UnRegisterSelectDate()
        {
            // Removes the listener that RegisterSelectDate added, so later "ResetDate" messages no
            // longer call ResetDate.
            MessagingCenter.Unsubscribe<App>(Application.Current as App, "ResetDate");
        }

        private void ShowMonthView_OnTapped(object sender, EventArgs e)
        {
            BackgroundColorChangerHelper.ChangeBackGroundColorIndex(Month, "C9C9C9", 0.1);
            _isPressMonth = true;
            calendar.ViewMode = ViewMode.YearView;
        }

        private void ShowYearView_OnTapped(object sender, EventArgs e)
        {
            BackgroundColorChangerHelper.ChangeBackGroundColorIndex(Year, "C9C9C9", 0.1);
            _isPressMonth = false;
            calendar.ViewMode = ViewMode.Decade;
        }

        public void ResetViewMode()
        {
            calendar.ViewMode = ViewMode.MonthView;
        }
        
        private void calendar_OnViewModeChanged(object obj, ViewModeChangedEventArgs e)
        {
            // Reaching the year view without the month label having been tapped means a year was
            // chosen in the decade view, so the view skips the month picker and goes straight back
            // to the month grid.
            if (e.ViewMode == ViewMode.YearView && !_isPressMonth)
            {
                calendar.ViewMode = ViewMode.MonthView;
                // Rebuilds the date from the year just picked and the month the grid last showed,
                // with the day clamped to that month's length. For example, if today is the 31st
                // and the target is February 2023, the day becomes 28. While _month is still -1
                // because MonthChanged has not run yet, the current month is used instead.
                int month = _month == -1 ? DateTime.Now.Month : _month;
                calendar.MoveToDate = new DateTime(e.DateTime.Year, month, Math.Min(DateTime.Now.Day, DateTime.DaysInMonth(e.DateTime.Year, month)));
            }
        }
    }
}
