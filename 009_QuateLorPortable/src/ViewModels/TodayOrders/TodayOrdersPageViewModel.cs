/*
 * View model for a two-tab screen: tab 0 lists today's orders and tab 1 lists intraday traded
 * results, both fetched from the report service. A reload starts when the selected tab changes,
 * when the page becomes active, when it is navigated to, or when the app resumes on iOS. Busy
 * flags stop two automatic loads of one tab from overlapping. Each load first shows the last
 * fetched list and then replaces it, so a failed or empty fetch keeps the old data. Menu commands
 * either switch tabs or open the order history page, sometimes removing a page titled as the
 * today's-order book from another page's navigation stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Prism;
using Prism.Navigation;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using QuateLor.Portable.Services.Report;
using QuateLor.Portable.Core;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Helpers;
using Prism.Services;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.ViewModels.Login;
using QuateLor.Portable.Views.Order;
using QuateLor.Portable.Views.Order.ModifyOrder;

namespace QuateLor.Portable.ViewModels.TodayOrders
{
    public class TodayOrdersPageViewModel : ViewModelBase, IActiveAware
    {
        #region fields
        IPropertyService _propertyService;
        readonly ITranslateService _translateService;
        /// <summary>
        /// Recomputed on every orders load and used to choose which localized status, order type
        /// and message fields are copied onto each item.
        /// </summary>
        int _currentLanguageId;
        readonly IReportService _reportService;
        readonly IPageDialogService _pageDialogService;
        readonly INavigationService _navigationService;

        List<ClientActivityModel> _todayOrdersData;
        List<TradedResultModel> _intradayTradingResultData;
        /// <summary>
        /// Session token and client code are read once, when the view model is constructed.
        /// </summary>
        string _sessionNo;
        string _clientCode;

        /// <summary>
        /// Last successfully fetched lists. They are never replaced by null, so each load can show
        /// them again before fetching and after a failure.
        /// </summary>
        List<ClientActivityModel> _listTabTodayOrders;
        List<TradedResultModel> _listTradedResultNew;

        int _selectedTab;
        bool _isPullToRefreshOrder;
        bool _isPopup;
        /// <summary>
        /// Set only from navigation parameters in OnNavigatedTo and never cleared afterwards. They
        /// pick the relative-navigation-plus-removal path in MenuOrders.
        /// </summary>
        bool _requestRemoveOrderPage;
        bool _requestRemoveModifyPage;
        /// <summary>
        /// Busy flags for automatic loads. RefreshData sets one before awaiting and clears it
        /// afterwards, so a second call made meanwhile is skipped.
        /// </summary>
        bool _isRefreshResult;
        bool _isRefreshDataOrder;
        bool _loadingTodayOrder;
        bool _isActive;
        bool _isPullToRefreshTradingResult;
        bool _hasNavigationBar;

        #endregion
        #region event
        public event EventHandler IsActiveChanged;
        #endregion

        #region property
        public bool HasNavigationBar
        {
            get
            {
                return _hasNavigationBar;
            }
            set
            {
                SetProperty(ref _hasNavigationBar, value);
            }
        }
        public bool IsPopup
        {
            get
            {
                return _isPopup;
            }
            set
            {
                SetProperty(ref _isPopup, value);
            }
        }
        public int SelectedTab
        {
            get
            {
                return _selectedTab;
            }
            set
            {
                // Prism runs RefreshData only when the value actually changes. Selecting the tab
                // that is already selected does not reload it.
                SetProperty(ref _selectedTab, value, RefreshData);
            }
        }
        public List<ClientActivityModel> TodayOrdersData
        {
            get
            {
                // While the backing field is null, each read returns a new empty list, so the
                // binding never sees null.
                return _todayOrdersData ?? new List<ClientActivityModel>();
            }
            set
            {
                SetProperty(ref _todayOrdersData, value);
            }
        }
        public List<TradedResultModel> IntradayTradingResultData
        {
            get
            {
                return _intradayTradingResultData;
            }
            set
            {
                SetProperty(ref _intradayTradingResultData, value);
            }
        }

        public bool IsRefreshResult
        {
            get
            {
                return _isRefreshResult;
            }
            set
            {
                SetProperty(ref _isRefreshResult, value);
            }
        }
        public bool IsRefreshDataOrder
        {
            get
            {
                return _isRefreshDataOrder;
            }
            set
            {
                SetProperty(ref _isRefreshDataOrder, value);
            }
        }
        public bool IsPullToRefreshOrder
        {
            get
            {
                return _isPullToRefreshOrder;
            }
            set
            {
                SetProperty(ref _isPullToRefreshOrder, value);
            }
        }
        public bool IsPullToRefreshTradingResult
        {
            get
            {
                return _isPullToRefreshTradingResult;
            }
            set
            {
                SetProperty(ref _isPullToRefreshTradingResult, value);
            }
        }



        #endregion

        #region Command
        /// <summary>
        /// Bound to pull-to-refresh. These go through the public tab methods, which clear the
        /// matching pull flag once the load finishes.
        /// </summary>
        public Command GetDataTabTodayOrdersCommand { get; set; }
        public Command GetDataTabIntradayTradingResultCommand { get; set; }
        public Prism.Commands.DelegateCommand<string> MenuOrdersCommand { get; set; }
        public ICommand ShowPopUpReportCommand { get; set; }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                // IActiveAware lets the tab host set this. The change callback updates the global
                // page flag and reloads when the page becomes active.
                SetProperty(ref _isActive, value, IsActiveChange);
            }
        }

        #endregion
        #region constructor
        public TodayOrdersPageViewModel(INavigationService navigationService, IPropertyService propertyService, ITranslateService translateService, IReportService reportService, IPageDialogService pageDialogService)
                : base(navigationService)
        {
            _propertyService = propertyService;
            _translateService = translateService;
            _reportService = reportService;
            _pageDialogService = pageDialogService;
            _navigationService = navigationService;

            _sessionNo = _propertyService.GetValueAsync<string>("SessionToken");
            _clientCode = _propertyService.GetValueAsync<string>("ClientCode");

            _requestRemoveOrderPage = false;
            _requestRemoveModifyPage = false;
            // The backing field is already 0, so this assignment raises no change and triggers no
            // load.
            SelectedTab = 0;
            _listTabTodayOrders = new List<ClientActivityModel>();
            _listTradedResultNew = new List<TradedResultModel>();

            GetDataTabTodayOrdersCommand = new Command(() =>
            {
                GetDataTabTodayOrders();
            });

            GetDataTabIntradayTradingResultCommand = new Command(async () =>
            {
              await GetDataTabIntradayTradingResult();
            });

            MenuOrdersCommand = new Prism.Commands.DelegateCommand<string>((key) =>
            {
                MenuOrders(key);
            });

            // Flips the popup's visibility. MenuOrders also closes it before acting.
            ShowPopUpReportCommand = new Prism.Commands.DelegateCommand(() => {
                if(IsPopup)
                    IsPopup = false;
                else
                    IsPopup = true;
            });
        }

        #region refresh data
        /// <summary>
        /// This is async void and cannot be awaited, so every exception is caught here. A load is
        /// skipped if that tab is already loading or is being pull-refreshed. For example,
        /// OnNavigatedTo with page=1 changes SelectedTab, which sets IsRefreshResult and suspends
        /// at the await. The RefreshData call at the end of OnNavigatedTo then finds the flag set
        /// and does nothing. The GetData methods catch their own errors, so the flags are always
        /// reset after the await.
        /// </summary>
        private async void RefreshData()
        {
            try
            {
                if (SelectedTab == 0) //Today orders
                {

                    if (!IsRefreshDataOrder && !IsPullToRefreshOrder)
                    {
                        IsRefreshDataOrder = true;
                        await GetDataOrders();
                        IsRefreshDataOrder = false;
                    }
                }
                else if (SelectedTab == 1) //Trading result
                {
                    if (!IsRefreshResult && !IsPullToRefreshTradingResult)
                    {
                        IsRefreshResult = true;
                        await GetDataTradingResult();
                        IsRefreshResult = false;
                    }
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // Only iOS reloads on resume. Other platforms rely on activation and navigation to
            // refresh.
            if (Device.RuntimePlatform == "iOS")
            {
                RefreshData();
            }
        }

        /// <summary>
        /// App.IsActiveTodayOrdersPage is a global mirror of whether this page is showing. The
        /// navigation handlers below also set it.
        /// </summary>
        private void IsActiveChange()
        {
            if (IsActive)
            {
                App.IsActiveTodayOrdersPage = true;
                RefreshData();
            }
            else
            {
                App.IsActiveTodayOrdersPage = false;
            }          
        }
        #endregion

        #region get data tab
        /// <summary>
        /// Entry point for the pull-to-refresh command. The pull flag is cleared after the load so
        /// the spinner stops even when the fetch failed.
        /// </summary>
        public async void GetDataTabTodayOrders()
        {
            await GetDataOrders();
            IsPullToRefreshOrder = false;
        }

        private async Task GetDataOrders()
        {
            // The cached list is republished first so the view has content while the request runs.
            // ToList gives a new instance, so SetProperty reports a change.
            TodayOrdersData = _listTabTodayOrders.ToList();

            // Falls back to the Vietnamese language id when no language has been stored.
            _currentLanguageId = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;          
            try
            {
                var result = await _reportService.GetClientActivityAsync();
                // A null result keeps the previous list, and the loop below then runs over those
                // older items again.
                if (result != null)
                {
                    _listTabTodayOrders = new List<ClientActivityModel>(result);                     
                }

                if (_listTabTodayOrders != null && _listTabTodayOrders.Count > 0)
                {
                    foreach (var item in _listTabTodayOrders)
                    {
                        try
                        {
                            // If translation throws, the raw product type is shown instead, and
                            // the error is tracked without aborting the loop.
                            item.ProductTypeByLangue = _translateService.Translate(item.aproducttype);
                        }
                        catch (Exception e)
                        {
                            item.ProductTypeByLangue = item.aproducttype;
                            CrashesHelper.TrackError(e);
                        }

                        // Null localized texts become empty strings. For a language id other than
                        // VI or EN, these fields keep whatever values they already had.
                        if (_currentLanguageId == AppSettings.LanguageVI.Id)
                        {
                            item.StatusByLangue = item.aorderstatus_vn == null ? "" : item.aorderstatus_vn;
                            item.OrderTypeByLangue = item.aordertype_vn == null ? "" : item.aordertype_vn;
                            item.Message = item.amessage_vn == null ? "" : item.amessage_vn;
                        }
                        else if (_currentLanguageId == AppSettings.LanguageEN.Id)
                        {
                            item.StatusByLangue = item.aorderstatus == null ? "" : item.aorderstatus;
                            item.OrderTypeByLangue = item.aordertype == null ? "" : item.aordertype;
                            item.Message = item.amessage_en == null ? "" : item.amessage_en;
                        }

                    }
                }
                // The localized list is published as a fresh copy, so the binding always gets a
                // new reference.
                TodayOrdersData = _listTabTodayOrders.ToList();
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                // The alert is suppressed while another error dialog or the login page is already
                // showing, to avoid stacking dialogs.
                if (!ErrorCodeHelper.IsAppearingDialog && !LoginPageViewModel.IsAppearingLogin)
                    await _pageDialogService.DisplayAlertAsync(_translateService.Translate("TODAYORDERS"), AppResources.THEREWEREANERRORDURINGPROCESSING, "OK");
            }
        }

        public async Task GetDataTabIntradayTradingResult()
        {
            await GetDataTradingResult();
            IsPullToRefreshTradingResult = false;
        }

        private async Task GetDataTradingResult()
        {
            // The same cache-then-fetch pattern as orders, but with no per-item localization. The
            // copy at 351 is published only when the service returns a non-null result.
            IntradayTradingResultData = _listTradedResultNew.ToList();
            try
            {
                var result = await _reportService.GetTradedResultAsync();
                if (result != null)
                {
                    _listTradedResultNew = new List<TradedResultModel>(result);                                    
                    IntradayTradingResultData = _listTradedResultNew.ToList();
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                // The alert title uses the same translation key as the orders tab.
                if (!ErrorCodeHelper.IsAppearingDialog && !LoginPageViewModel.IsAppearingLogin)
                    await _pageDialogService.DisplayAlertAsync(_translateService.Translate("TODAYORDERS"), AppResources.THEREWEREANERRORDURINGPROCESSING, "OK");
            }
        }
        #endregion
        /// <summary>
        /// Shows the navigation bar unless the notification parameter is present, which hides it.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            HasNavigationBar = true;
            if (parameters.ContainsKey(AppConstants.TradingConstants.NotificationParameter))
            {
                HasNavigationBar = false;
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Clears the global flag so other code sees the page as no longer visible.
            App.IsActiveTodayOrdersPage = false;
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.IsActiveTodayOrdersPage = true;

            if (parameters != null)
            {
                // An integer "page" parameter selects the tab. If it differs from the current tab,
                // that alone triggers a load.
                if (parameters.ContainsKey("page"))
                {
                    SelectedTab = parameters.GetValue<int>("page");
                }

                // RequestRemoveOrderPage takes precedence: if both keys are present, only the
                // order-page flag is set.
                if (parameters.ContainsKey("RequestRemoveOrderPage"))
                {
                    _requestRemoveOrderPage = true;
                }
                else if (parameters.ContainsKey("RequestRemoveModifyPage"))
                {
                    _requestRemoveModifyPage = true;
                }
            }

            // Always reloads on arrival. The busy flag makes this a no-op if the tab change above
            // already started a load.
            RefreshData();
        }
        #endregion

        /// <summary>
        /// Keys "1" and "2" switch tabs, which triggers a reload. Keys "3" and "4" open order
        /// history on its tab 0 or 1. Any other key only closes the popup.
        /// </summary>
        private async void MenuOrders(string key)
        {
            if (IsPopup)
            {
                IsPopup = false;
            }

            var parameters = new NavigationParameters();
            switch (key)
            {
                case "1": //Today orders tab
                    SelectedTab = 0;
                    break;
                case "2": //traded result
                    SelectedTab = 1;
                    break;
                case "3": //place order
                    parameters.Add("page", 0);
                    // The removal flag is forwarded so the history page knows about it, and
                    // navigation is relative, pushing onto the current stack.
                    if (_requestRemoveOrderPage) 
                    {
                        parameters.Add("RequestRemoveOrderPage", true);
                        await _navigationService.NavigateAsync("OrderHistoryPage", parameters);
                        // Removal happens only after the navigation has completed. The first stack
                        // page whose title equals the today's-order book text is removed; if none
                        // matches, nothing changes.
                        var page = PlaceOrderPage.CurrentOrderPage.Navigation.NavigationStack.FirstOrDefault(e => e.Title == AppResources.TODAYORDERSBOOK);
                        if (page != null)
                        {
                            PlaceOrderPage.CurrentOrderPage.Navigation.RemovePage(page);
                        }
                    }
                    else if (_requestRemoveModifyPage)
                    {
                        parameters.Add("RequestRemoveModifyPage", true);
                        await _navigationService.NavigateAsync("OrderHistoryPage", parameters);
                        var page = ModifyOrderPage.CurrentModifyOrderPage.Navigation.NavigationStack.FirstOrDefault(e => e.Title == AppResources.TODAYORDERSBOOK);
                        if (page != null)
                        {
                            ModifyOrderPage.CurrentModifyOrderPage.Navigation.RemovePage(page);
                        }
                    }
                    else await _navigationService.NavigateAsync("MainPage/NavigationPage/OrderHistoryPage", parameters); 
                    break;
                case "4": //modify order
                    // Same three paths as key "3"; only the history tab index differs.
                    parameters.Add("page", 1);
                    if (_requestRemoveOrderPage)
                    {
                        parameters.Add("RequestRemoveOrderPage", true);
                        await _navigationService.NavigateAsync("OrderHistoryPage", parameters);
                        var page = PlaceOrderPage.CurrentOrderPage.Navigation.NavigationStack.FirstOrDefault(e => e.Title == AppResources.TODAYORDERSBOOK);
                        if (page != null)
                        {
                            PlaceOrderPage.CurrentOrderPage.Navigation.RemovePage(page);
                        }
                    }
                    else if (_requestRemoveModifyPage)
                    {
                        parameters.Add("RequestRemoveModifyPage", true);
                        await _navigationService.NavigateAsync("OrderHistoryPage", parameters);
                        var page = ModifyOrderPage.CurrentModifyOrderPage.Navigation.NavigationStack.FirstOrDefault(e => e.Title == AppResources.TODAYORDERSBOOK);
                        if (page != null)
                        {
                            ModifyOrderPage.CurrentModifyOrderPage.Navigation.RemovePage(page);
                        }
                    }
                    else await _navigationService.NavigateAsync("MainPage/NavigationPage/OrderHistoryPage", parameters);
                    break;
            }
        }
    }
}
