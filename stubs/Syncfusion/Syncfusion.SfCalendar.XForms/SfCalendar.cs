// Stand-in for Syncfusion.SfCalendar.XForms.SfCalendar (not served): a date picker built as plain views —
// HeaderView over a body of rows of tappable labels. The month view shows the weeks of the shown month (tap a
// day to select it, "[d]" marks the selected one); the year view shows the twelve months and the decade view
// twelve years (tap one to go down a level). Forward/Backward step the shown month, year or decade.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Syncfusion.SfCalendar.XForms
{
    public class SfCalendar : ContentView
    {
        public static readonly BindableProperty SelectedDateProperty =
            BindableProperty.Create(nameof(SelectedDate), typeof(DateTime?), typeof(SfCalendar), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((SfCalendar)b).Refresh());

        public static readonly BindableProperty ViewModeProperty =
            BindableProperty.Create(nameof(ViewMode), typeof(ViewMode), typeof(SfCalendar), ViewMode.MonthView,
                propertyChanged: (b, o, n) => ((SfCalendar)b).OnViewModeSet());

        public static readonly BindableProperty EnableSwipingProperty =
            BindableProperty.Create(nameof(EnableSwiping), typeof(bool), typeof(SfCalendar), true);

        private readonly ContentView _header = new ContentView();
        private readonly StackLayout _body = new StackLayout { Spacing = 0 };
        private DateTime _shown = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        private bool _announced;

        public SfCalendar()
        {
            Content = new StackLayout { Spacing = 0, Children = { _header, _body } };
            Refresh();
        }

        public event EventHandler<MonthChangedEventArgs> MonthChanged;

        public event EventHandler<ViewModeChangedEventArgs> OnViewModeChanged;

        public event EventHandler<MonthCellLoadedEventArgs> OnMonthCellLoaded;

        public DateTime? SelectedDate
        {
            get => (DateTime?)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        public ViewMode ViewMode
        {
            get => (ViewMode)GetValue(ViewModeProperty);
            set => SetValue(ViewModeProperty, value);
        }

        public bool EnableSwiping
        {
            get => (bool)GetValue(EnableSwipingProperty);
            set => SetValue(EnableSwipingProperty, value);
        }

        public View HeaderView
        {
            get => _header.Content;
            set => _header.Content = value;
        }

        public double HeaderHeight { get; set; }

        public TransitionMode TransitionMode { get; set; }

        public CultureInfo Locale { get; set; } = CultureInfo.CurrentCulture;

        public MonthViewSettings MonthViewSettings { get; set; } = new MonthViewSettings();

        /// <summary>The month on show; setting it shows the month of that date.</summary>
        public DateTime MoveToDate
        {
            get => _shown;
            set => Show(value);
        }

        public void Forward()
        {
            Step(1);
        }

        public void Backward()
        {
            Step(-1);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent != null && !_announced)
            {
                // The first month is announced once the view is up, when the page has hooked MonthChanged.
                _announced = true;
                Device.BeginInvokeOnMainThread(() => MonthChanged?.Invoke(this, new MonthChangedEventArgs(_shown, _shown)));
            }
        }

        private void Step(int direction)
        {
            var years = ViewMode == ViewMode.Decade ? 10 : ViewMode == ViewMode.YearView ? 1 : 0;
            Show(years == 0 ? _shown.AddMonths(direction) : _shown.AddYears(direction * years));
        }

        private void Show(DateTime date)
        {
            var previous = _shown;
            _shown = new DateTime(date.Year, date.Month, 1);
            Refresh();
            if (previous != _shown)
            {
                MonthChanged?.Invoke(this, new MonthChangedEventArgs(previous, _shown));
            }
        }

        private void OnViewModeSet()
        {
            Refresh();
            OnViewModeChanged?.Invoke(this, new ViewModeChangedEventArgs { ViewMode = ViewMode, DateTime = _shown });
        }

        private void Refresh()
        {
            _body.Children.Clear();
            var format = (Locale ?? CultureInfo.CurrentCulture).DateTimeFormat;
            if (ViewMode == ViewMode.MonthView)
            {
                var names = new StackLayout { Orientation = StackOrientation.Horizontal };
                for (var i = 0; i < 7; i++)
                {
                    names.Children.Add(new Label { Text = format.AbbreviatedDayNames[i] });
                }
                _body.Children.Add(names);
                var first = _shown.AddDays(-(int)_shown.DayOfWeek);
                for (var week = first; week.Month == _shown.Month || week < _shown; week = week.AddDays(7))
                {
                    AddRow(7, i => week.AddDays(i), d => d.Month != _shown.Month ? string.Empty : SelectedDate?.Date == d ? "[" + d.Day + "]" : d.Day.ToString(),
                        d => SelectedDate = d);
                }
            }
            else if (ViewMode == ViewMode.YearView)
            {
                for (var row = 0; row < 3; row++)
                {
                    var start = row * 4;
                    AddRow(4, i => new DateTime(_shown.Year, start + i + 1, 1), d => format.AbbreviatedMonthNames[d.Month - 1], d =>
                    {
                        Show(d);
                        ViewMode = ViewMode.MonthView;
                    });
                }
            }
            else
            {
                var decade = _shown.Year - _shown.Year % 10;
                for (var row = 0; row < 3; row++)
                {
                    var start = decade - 1 + row * 4;
                    AddRow(4, i => new DateTime(start + i, _shown.Month, 1), d => d.Year.ToString(), d =>
                    {
                        Show(d);
                        ViewMode = ViewMode.YearView;
                    });
                }
            }
        }

        private void AddRow(int count, Func<int, DateTime> dateAt, Func<DateTime, string> text, Action<DateTime> tapped)
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            for (var i = 0; i < count; i++)
            {
                var date = dateAt(i);
                var cell = new Label { Text = text(date) };
                if (cell.Text.Length > 0)
                {
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += (s, e) => tapped(date);
                    cell.GestureRecognizers.Add(tap);
                    if (ViewMode == ViewMode.MonthView)
                    {
                        OnMonthCellLoaded?.Invoke(this, new MonthCellLoadedEventArgs { Date = date });
                    }
                }
                row.Children.Add(cell);
            }
            _body.Children.Add(row);
        }
    }
}
