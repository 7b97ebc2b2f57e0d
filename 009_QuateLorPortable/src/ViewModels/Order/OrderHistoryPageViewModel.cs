using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Report;

namespace QuateLor.Portable.ViewModels.Order
{
    /// <summary>
    /// Order history (tab 0) and matched history (tab 1) over a date range picked with CalendarPage; the "page"
    /// parameter picks the tab. Dates go to the report service as dd/MM/yyyy.
    /// </summary>
    public class OrderHistoryPageViewModel : ViewModelBase
    {
        private const string DateFormat = "dd/MM/yyyy";
        private const int MaxDays = 90;

        private readonly IPropertyService _propertyService;
        private readonly IPageDialogService _pageDialogService;
        private readonly IReportService _reportService;

        private int _selectedTab;
        private DateTime _fromDate = DateTime.Today.AddDays(-7);
        private DateTime _toDate = DateTime.Today;
        private List<OrderHistoryModel> _orderHistoryData = new List<OrderHistoryModel>();
        private List<TradedResultHistory> _matchedHistoryData = new List<TradedResultHistory>();
        private bool _isLoading;
        private bool _hasNavigationBar = true;

        public OrderHistoryPageViewModel(INavigationService navigationService, IPropertyService propertyService,
            IPageDialogService pageDialogService, IReportService reportService) : base(navigationService)
        {
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;
            _reportService = reportService;

            TabCommand = new DelegateCommand<string>(tab => SelectedTab = tab == "1" ? 1 : 0);
            FromDateCommand = new DelegateCommand(async () => await PickDate(ParameterConstants.FromDate, FromDate));
            ToDateCommand = new DelegateCommand(async () => await PickDate(ParameterConstants.ToDate, ToDate));
        }

        public int SelectedTab
        {
            get => _selectedTab;
            set => SetProperty(ref _selectedTab, value, async () =>
            {
                RaisePropertyChanged(nameof(IsOrderTab));
                RaisePropertyChanged(nameof(IsMatchedTab));
                await LoadAsync();
            });
        }

        public bool IsOrderTab => SelectedTab == 0;

        public bool IsMatchedTab => SelectedTab == 1;

        public string FromDate => _fromDate.ToString(DateFormat, CultureInfo.InvariantCulture);

        public string ToDate => _toDate.ToString(DateFormat, CultureInfo.InvariantCulture);

        public List<OrderHistoryModel> OrderHistoryData
        {
            get => _orderHistoryData;
            set => SetProperty(ref _orderHistoryData, value);
        }

        public List<TradedResultHistory> MatchedHistoryData
        {
            get => _matchedHistoryData;
            set => SetProperty(ref _matchedHistoryData, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        /// <summary>Hidden when opened from a notification.</summary>
        public bool HasNavigationBar
        {
            get => _hasNavigationBar;
            set => SetProperty(ref _hasNavigationBar, value);
        }

        public DelegateCommand<string> TabCommand { get; }
        public DelegateCommand FromDateCommand { get; }
        public DelegateCommand ToDateCommand { get; }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters == null)
            {
                return;
            }
            if (parameters.ContainsKey(ParameterConstants.FromDate) && parameters[ParameterConstants.FromDate] is DateTime from)
            {
                _fromDate = from.Date;
                RaisePropertyChanged(nameof(FromDate));
            }
            else if (parameters.ContainsKey(ParameterConstants.ToDate) && parameters[ParameterConstants.ToDate] is DateTime to)
            {
                _toDate = to.Date;
                RaisePropertyChanged(nameof(ToDate));
            }
            else if (parameters.ContainsKey("page") && parameters.GetValue<int>("page") != SelectedTab)
            {
                SelectedTab = parameters.GetValue<int>("page");
                return;
            }
            if (parameters.ContainsKey(TradingConstants.NotificationParameter))
            {
                HasNavigationBar = false;
            }
            await LoadAsync();
        }

        private async Task PickDate(string key, string current)
        {
            await NavigationService.NavigateAsync("CalendarPage", new NavigationParameters
            {
                { key, true },
                { ParameterConstants.CurrentDate, current }
            });
        }

        private async Task LoadAsync()
        {
            if (_fromDate > _toDate || (_toDate - _fromDate).TotalDays > MaxDays)
            {
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHECKDATEREPORT, AppResources.CLOSE);
                return;
            }
            IsLoading = true;
            try
            {
                if (SelectedTab == 0)
                {
                    var orders = await _reportService.GetOrderHistoryAsync(FromDate, ToDate) ?? new List<OrderHistoryModel>();
                    var vietnamese = !_propertyService.Exists(AccountConstants.Language)
                        || _propertyService.GetValueAsync<int>(AccountConstants.Language) == AppSettings.LanguageVI.Id;
                    foreach (var order in orders)
                    {
                        order.StatusByLangue = (vietnamese ? order.OrderStatus_VN : order.OrderStatus_EN) ?? "";
                    }
                    OrderHistoryData = orders;
                }
                else
                {
                    MatchedHistoryData = await _reportService.GetTradedResultHistoriesAsync(FromDate, ToDate) ?? new List<TradedResultHistory>();
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.THEREWEREANERRORDURINGPROCESSING, AppResources.CLOSE);
            }
            finally
            {
                IsLoading = false;
            }
        }
    }
}
