using System;
using System.Globalization;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Portable.ViewModels.AccountManagement
{
    /// <summary>
    /// Shared part of the account statements: the date range (dd/MM/yyyy, at most 90 days, not
    /// after today) picked on CalendarPage, the loading and grid flags, and going back.
    /// </summary>
    public class AccountManagementViewModelBase : ViewModelBase
    {
        protected const string DateFormat = "dd/MM/yyyy";
        private const int MaxDays = 90;

        private string _fromDate = DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture);
        private string _toDate = DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture);
        private bool _isLoading;
        private bool _isVisibleDataGrid;

        public AccountManagementViewModelBase(INavigationService navigationService, IPageDialogService pageDialogService)
            : base(navigationService)
        {
            PageDialogService = pageDialogService;
            SelectCalenderCommand = new DelegateCommand<string>(SelectCalender);
            GoBackCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());
        }

        protected IPageDialogService PageDialogService { get; }

        public string FromDate
        {
            get => _fromDate;
            set => SetProperty(ref _fromDate, value);
        }

        public string ToDate
        {
            get => _toDate;
            set => SetProperty(ref _toDate, value);
        }

        /// <summary>The start is a date within the last 90 days.</summary>
        public bool IsTodayOrderFrom => TryDate(FromDate, out var from) && from <= DateTime.Today && (DateTime.Today - from).TotalDays <= MaxDays;

        /// <summary>The end is a date not after today.</summary>
        public bool IsTodayOrderTo => TryDate(ToDate, out var to) && to <= DateTime.Today;

        /// <summary>The start is not after the end.</summary>
        public bool IsCompareDate => TryDate(FromDate, out var from) && TryDate(ToDate, out var to) && from <= to;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool IsVisibleDataGrid
        {
            get => _isVisibleDataGrid;
            set => SetProperty(ref _isVisibleDataGrid, value);
        }

        /// <summary>Parameter "0" picks the start date, "1" the end date.</summary>
        public ICommand SelectCalenderCommand { get; }

        public ICommand GoBackCommand { get; }

        /// <summary>Takes the date CalendarPage hands back.</summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters == null)
            {
                return;
            }
            if (parameters.ContainsKey(ParameterConstants.FromDate) && parameters[ParameterConstants.FromDate] is DateTime from)
            {
                FromDate = from.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            else if (parameters.ContainsKey(ParameterConstants.ToDate) && parameters[ParameterConstants.ToDate] is DateTime to)
            {
                ToDate = to.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
        }

        private async void SelectCalender(string which)
        {
            var isFrom = which != "1";
            await NavigationService.NavigateAsync("CalendarPage", new NavigationParameters
            {
                { isFrom ? ParameterConstants.FromDate : ParameterConstants.ToDate, true },
                { ParameterConstants.CurrentDate, isFrom ? FromDate : ToDate }
            });
        }

        protected static bool TryDate(string text, out DateTime date)
        {
            return DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }
}
