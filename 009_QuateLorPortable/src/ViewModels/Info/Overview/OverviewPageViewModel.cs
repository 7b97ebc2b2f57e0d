/*
 * Drives the overview tab: an index watch list and a paged stock watch list built from one
 * market-watch template whose comma-separated CodeList is cached in the property service and kept
 * on the server. InitMarketWatchList loads that template through GetSymbolList and builds the
 * index list. RefreshData then rebuilds the first page of stocks through GetStockData, and
 * LoadMore appends further pages; each loaded page's code string is kept in _listBufferStockCode
 * so later refreshes re-request prices for all of them. Adding, deleting and reordering codes edit
 * the template's CodeList in memory and push it through UpdateStockListChanged, which writes the
 * three template properties only when the server answers 0. Becoming active (on navigation and, on
 * iOS, on resume) refreshes data, updates the notification count and opens or waits for a pending
 * notification.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Prism;
using Prism.Services;
using Xamarin.Essentials;
using Preferences = Xamarin.Essentials.Preferences;
using Prism.Navigation;
using Prism.Commands;
using Prism.Plugin.Popups;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Models;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Models.Notification;
using System.Diagnostics;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.PushQuoteService;
using QuateLor.Portable.Helpers.WatchLists;
using QuateLor.Portable.Services.Notification;
using QuateLor.Portable.Services.MarketWatch;
using QuateLor.Portable.Models.StockGatewayModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Concurrent;

namespace QuateLor.Portable.ViewModels.Info.Overview
{
    /// <summary>
    /// Implements Prism's IActiveAware, so IsActive can be switched from outside. This class also
    /// sets it itself in OnNavigatedTo, OnNavigatedFrom and, on iOS only, in OnSleep and OnResume.
    /// </summary>
    public class OverviewPageViewModel : ViewModelBase, IActiveAware
    {
        public event EventHandler IsActiveChanged;
        private CountNotiModel _countNoti;
        string _clientCode;
        private bool _isActive;
        public bool IsActive
        {
            get
            {
                return this._isActive;
            }
            set
            {
                // SetProperty calls IsActiveChange only when the value really changes. Setting
                // true twice in a row therefore refreshes once, and the message subscribe and
                // unsubscribe calls in IsActiveChange stay paired.
                SetProperty(ref this._isActive, value, IsActiveChange, nameof(IsActive));
            }
        }

        private ObservableCollection<IndexModel> _indexWatchList;
        public ObservableCollection<IndexModel> IndexWatchList
        {
            get
            {
                // While the field is null, each read returns a new empty collection that is not
                // stored. Bindings see an empty list until InitIndexWatchListAsync assigns a real
                // one.
                return _indexWatchList ?? new ObservableCollection<IndexModel>();
            }
            set
            {
                SetProperty(ref _indexWatchList, value, nameof(IndexWatchList));
            }
        }

        private ObservableCollection<StockPriceMW> _stockWatchList;

        public ObservableCollection<StockPriceMW> StockWatchList
        {
            get
            {
                return _stockWatchList;
            }
            set
            {
                SetProperty(ref _stockWatchList, value, nameof(StockWatchList));
            }
        }
        private bool _changeIsVisible;

        /// <summary>
        /// Always the opposite of ChangeIsVisible, so exactly one of the two bound columns is
        /// shown. It has no setter and is raised from the ChangeIsVisible setter.
        /// </summary>
        public bool ChangePctIsVisible
        {
            get
            {
                return !_changeIsVisible;
            }
        }

        public bool ChangeIsVisible
        {
            get
            {
                return _changeIsVisible;
            }
            set
            {
                // The derived ChangePctIsVisible has no backing field, so its change is raised by
                // hand after every assignment.
                SetProperty(ref _changeIsVisible, value);
                RaisePropertyChanged(nameof(ChangePctIsVisible));
            }
        }

        public DelegateCommand ChangeTabCommand { get; set; }
        public DelegateCommand WatchlistAddCommand { get; set; }
        public DelegateCommand WatchlistDetailCommand { get; set; }
        public DelegateCommand<StockPriceMW> WatchlistItemCommand { get; set; }
        public DelegateCommand<object> ItemIndexCommand { get; set; }
        public DelegateCommand IndexDetailCommand { get; set; }
        public DelegateCommand WatchlistManageCommand { get; set; }
        public DelegateCommand CategoryCommand { get; set; }
        public DelegateCommand<object> DeleteCommand { get; set; }
        public DelegateCommand SearchCommand { get; set; }
        public DelegateCommand NotificationCommand { get; set; }
        public ICommand ChangeAppCommand { get; set; }

        private INavigationService _navigation;
        private readonly IPropertyService _propertyService;
        /// <summary>
        /// Holds the code string for the page most recently returned by GetStockPriceHome. It is
        /// the argument for the next UpdateStockPrice call.
        /// </summary>
        private string _bufferStockCodes = "";
        private readonly IPageDialogService _pageDialogService;
        private readonly ITranslateService _translateService;
        private readonly IInfoService _infoService;
        private readonly IMarketWatchService _marketWatchService;
        private readonly INotificationService _notificationService;
        private string _indexesName;
        /// <summary>
        /// Re-entrancy flag shared by most navigation commands: a tap while it is set is ignored.
        /// Some commands leave it set after navigating away, and OnNavigatedTo clears it when this
        /// page is shown again.
        /// </summary>
        private bool _isProcess;
        private bool _isVisibleData;
        /// <summary>
        /// One entry per loaded page of stocks: the first page from GetStockData and each further
        /// page from LoadMore. A full reload clears it; a price-only refresh calls UpdateStockPrice
        /// once per entry.
        /// </summary>
        private List<string> _listBufferStockCode = new List<string>();
        /// <summary>
        /// Retry limit for LoopGetSynbol. It is compared with _countNumberGetSynbol, which only
        /// ever grows.
        /// </summary>
        private readonly int _numberLoopGetSynbol = 5;
        /// <summary>
        /// Static, so the guide-version check in CheckVersionBuild runs at most once per process,
        /// even if several instances of this view model are created.
        /// </summary>
        static bool _isCheckVersion = false;
        /// <summary>
        /// Read once when the instance is built. A later change to the preference does not reach
        /// UpdateStockPrice until a new instance exists.
        /// </summary>
        private bool _isFullDisplay = Preferences.Get("IsWatchlistDisplayFull", false);
        private int _countNumberGetSynbol;
        /// <summary>
        /// Last code list passed to GetStockData. DeleteStockCode edits it alongside the template's
        /// CodeList and restores it if the server rejects the edit.
        /// </summary>
        private string _templateCodeList;
        /// <summary>
        /// The current template. It is null until GetSymbolList has run; RefreshData then passes a
        /// null code list, and GetStockData clears the stock list.
        /// </summary>
        private MarketWatchTableTemplate _marketWatchTableTemplates;
        private Dictionary<string, int> _indexListDictionary;
        private Dictionary<string, int> _stockListDictionary;
        #region Construction

        /// <summary>
        /// Stores the services, creates the commands, starts the market status service and reads
        /// the client code. The client code is sent with every server-side template update. No data
        /// is loaded here; loading starts through the reload and refresh commands,
        /// InitMarketWatchList or activation.
        /// </summary>
        public OverviewPageViewModel(
            INavigationService navigationService
            , IPropertyService propertyService
            , IPageDialogService pageDialogService
            , ITranslateService translateService
            , IMarketWatchService iMarketWatchService
            , IInfoService infoService
            , IMarketStatusService marketStatusService
            , INotificationService notificationService
            ) : base(navigationService)
        {
            _marketService = marketStatusService;
            _navigation = navigationService;
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;
            _translateService = translateService;
            _infoService = infoService;
            _marketWatchService = iMarketWatchService;
            _notificationService = notificationService;
            _templateCodeList = ",";
            _stockListDictionary = new Dictionary<string, int>();
            // Starts with the change column shown, which makes ChangePctIsVisible false.
            ChangeIsVisible = true;
            ChangeAppCommand = new DelegateCommand(ChangeApp);
            ChangeTabCommand = new DelegateCommand(ChangeClick);
            ItemIndexCommand = new DelegateCommand<object>(ItemIndexListviewClick);
            WatchlistAddCommand = new DelegateCommand(async () => await WatchlistAdd());
            WatchlistDetailCommand = new DelegateCommand(async () => await WatchlistDetail());
            WatchlistItemCommand = new DelegateCommand<StockPriceMW>(async (StockPriceHomeDto) => await WatchlistItem(StockPriceHomeDto));
            IndexDetailCommand = new DelegateCommand(async () => await IndexDetail());
            CategoryCommand = new DelegateCommand(async () => await PopupCategory());
            DeleteCommand = new DelegateCommand<object>(async (object obj) => await DeleteStockCode(obj));
            SearchCommand = new DelegateCommand(async () => await Search());
            WatchlistManageCommand = new DelegateCommand(async () => await WatchlistManage());
            NotificationCommand = new DelegateCommand(async () => await OpenNotificationPage());
            LoadMoreCommand = new DelegateCommand<object>(LoadMore);
            // IsVisibleData acts as the loading flag. It is raised here and cleared by
            // RefreshStockData once the first stock load finishes, whether that load succeeds or
            // fails.
            if (!IsVisibleData)
                IsVisibleData = true;
            // Starts the market status service as soon as the view model is built, before any page
            // data exists.
            _marketService.StartMarket();
            // Read synchronously from the property service. It can be empty if the property was
            // never stored.
            _clientCode = _propertyService.GetValueAsync<string>("ClientCode");
            // Runs only when no load is in progress (IsVisibleData false). It shows the loading
            // state, refreshes both price helpers and reloads template, indices and stocks.
            ReloadDataCommand = new DelegateCommand(async () =>
            {
                // A reload that is already showing the loading state is not repeated. The tap is
                // simply dropped.
                if (IsVisibleData)
                {
                    return;
                }
                IsVisibleData = true;
                StockPriceHelper2.GetInstance().RefreshData(false);
                IndexPriceHelper.Instance().RefreshData();
                await InitMarketWatchList();
                IsVisibleData = false;
            });
            // Pull-to-refresh handler. _isLoadRefreshing drops overlapping refreshes, and
            // IsRefreshing is reset at the end to stop the bound refresh indicator.
            RefreshCommand = new DelegateCommand(async () =>
            {
                if (_isLoadRefreshing)
                    return;
                _isLoadRefreshing = true;
                StockPriceHelper2.GetInstance().RefreshData(false);
                IndexPriceHelper.Instance().RefreshData();
                await InitMarketWatchList();
                // Only set to false here; the control bound to it is what sets it to true.
                IsRefreshing = false;
                _isLoadRefreshing = false;
            });
        }
        /// <summary>
        /// Unsubscribing first means repeated calls leave a single handler. The message rebuilds
        /// the index list, then refreshes index and stock prices without rebuilding the stock list.
        /// </summary>
        public void RegisterMessagingCenter()
        {
            MessagingCenter.Unsubscribe<App>(Application.Current as App, ParameterConstants.RequestHomeReloadIndexList);
            MessagingCenter.Subscribe<App>(Application.Current as App, ParameterConstants.RequestHomeReloadIndexList, async (App sender) =>
            {
                await InitIndexWatchListAsync();
                await RefreshData();
            });
        }

        #endregion
        /// <summary>
        /// On iOS only, drops any entry cached under "OverviewPage" in
        /// ContentPageCache.PageDictionary when this view model is initialized.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (Device.RuntimePlatform == "iOS")
            {
                if (ContentPageCache.PageDictionary.ContainsKey("OverviewPage"))
                {
                    ContentPageCache.PageDictionary.Remove("OverviewPage");
                }
            }
        }
        /// <summary>
        /// Clears the navigation guards, then marks the page active; if it was inactive, that
        /// change alone triggers a data refresh through IsActiveChange. Parameters from the page
        /// navigated back from decide the extra work, and the guide-version check always runs last.
        /// Because this is async void, exceptions not caught inside cannot be awaited by the
        /// caller.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            _isProcess = false;
            IsOpenNotiPage = false;
            _isOpenIndexPage = false;
            IsActive = true;
            if (parameters != null)
            {
                // A plain tab switch to this page carries selectedTab "OverviewPage" and needs no
                // extra work here.
                if (!(parameters.ContainsKey("selectedTab") && parameters["selectedTab"].ToString() == "OverviewPage"))
                {
                    if (parameters.ContainsKey(ParameterConstants.StockCode))
                    {
                        var stockCode = parameters.GetValue<string>(ParameterConstants.StockCode);
                        // A StockCode key with an empty value refreshes prices only. A non-empty
                        // value is added to the template first.
                        if (string.IsNullOrEmpty(stockCode))
                        {
                            await RefreshData().ConfigureAwait(false);
                        }
                        else
                        {
                            // AddCodeToCategory already reloads the stock list when the server
                            // accepts the code, so only the index prices are refreshed here.
                            await AddCodeToCategory(stockCode).ConfigureAwait(false);
                            await RefreshIndexData().ConfigureAwait(false);
                        }
                    }
                    else if (parameters.ContainsKey(ParameterConstants.ChangeTemplateList) || parameters.ContainsKey(ParameterConstants.ManageStockCode))
                    {
                        // Either a changed template (CategoryPopup) or managed codes (ManageStockCodePage)
                        // refreshes the list.
                        if (parameters.GetValue<bool>(ParameterConstants.ChangeTemplateList) || parameters.GetValue<bool>(ParameterConstants.ManageStockCode))
                        {
                            // The template is re-read, because CategoryPopup or
                            // ManageStockCodePage may have changed the stored template or its
                            // codes.
                            var template = await GetSymbolList();
                            // A returned template that differs from the current one replaces it
                            // and forces the stock list to be rebuilt. Otherwise only prices for
                            // the loaded pages are refreshed.
                            if (template != null && _marketWatchTableTemplates != template)
                            {
                                _marketWatchTableTemplates = template;
                                await RefreshData(true);
                            }
                            else
                            {
                                await RefreshData();
                            }
                        }
                    }
                }

            }
            // Awaited after the parameter handling, so the guide appears at least two seconds
            // after this navigation.
            await CheckVersionBuild();
        }
        /// <summary>
        /// Shows the guide page once per install. It does so only when the running version equals
        /// TradingConstants.GuidedVersion and no VersionApp preference exists yet. Storing the
        /// preference before navigating keeps the guide from showing again after a restart.
        /// </summary>
        private async Task CheckVersionBuild()
        {
            // Waits two seconds before checking, so the guide is pushed after the tab has settled.
            await Task.Delay(TimeSpan.FromSeconds(2));
            if (VersionTracking.CurrentVersion == TradingConstants.GuidedVersion && !_isCheckVersion)
            {
                _isCheckVersion = true;
                // The preference persists across launches, while the static flag only covers the
                // current process.
                if (!Preferences.ContainsKey(TradingConstants.VersionApp))
                {
                    (Application.Current as App).IsFirstOpenGuide = true;
                    Preferences.Set(TradingConstants.VersionApp, TradingConstants.GuidedVersion);
                    await NavigationService.NavigateAsync("GuidePoup");
                }
            }
        }
        #region Overview Index
        /// <summary>
        /// Marking the page inactive makes IsActiveChange drop its OpenNotiPage subscription.
        /// </summary>
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {

            base.OnNavigatedFrom(parameters);
            IsActive = false;
        }
        /// <summary>
        /// Order matters: the template must be loaded first, because RefreshData reads
        /// _marketWatchTableTemplates?.CodeList. Failures are logged to CrashesHelper and not
        /// rethrown, so callers always continue.
        /// </summary>
        public async Task InitMarketWatchList()
        {
            try
            {
                // GetSymbolList never returns null; on failure it returns an empty template, and
                // the stock list then comes out empty.
                _marketWatchTableTemplates = await GetSymbolList();
                await InitIndexWatchListAsync();
                // true rebuilds the first page of stocks instead of only re-requesting prices.
                await RefreshData(true).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }
        /// <summary>
        /// Loads index prices, then builds IndexWatchList from the stored index names. Example:
        /// ",VNI,VN30,HNX,HNX30,UPCOM," splits into five codes. An empty names string leaves the
        /// current IndexWatchList unchanged.
        /// </summary>
        private async Task InitIndexWatchListAsync()
        {
            try
            {
                await IndexPriceHelper.Instance().GetDataIndex().ConfigureAwait(false);
                _indexesName = await GetIndexListFromProperty();
                if (!string.IsNullOrEmpty(_indexesName))
                {
                    _indexListDictionary = new Dictionary<string, int>();
                    // RemoveEmptyEntries drops the empty pieces that the leading and trailing
                    // commas would otherwise produce.
                    var indexCodes = _indexesName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    ObservableCollection<IndexModel> watchlist = new ObservableCollection<IndexModel>();
                    // The helper fills the new collection through ref. It is assigned to the
                    // property only afterwards, so bindings get one complete collection change.
                    IndexPriceHelper.Instance().InstanceIndexObject(ref watchlist, indexCodes.ToList());
                    IndexWatchList = watchlist;
                }
                // The index request may have changed the helper's data-loss flag, so the combined
                // flag is re-raised.
                RaisePropertyChanged(nameof(IsLossDataStock));
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Returns the stored index names. When they are missing or empty, the default list is
        /// written and saved first, so later calls read the stored value.
        /// </summary>
        private async Task<string> GetIndexListFromProperty()
        {
            try
            {
                // Exists is checked first, so a missing key reads as an empty string instead of
                // going to GetValueAsync.
                var indexWatchListString = _propertyService.Exists("IndexesName") ? _propertyService.GetValueAsync<string>("IndexesName") : "";
                if (string.IsNullOrEmpty(indexWatchListString))
                {
                    // The leading and trailing commas are kept; InitIndexWatchListAsync splits
                    // with RemoveEmptyEntries.
                    indexWatchListString = ",VNI,VN30,HNX,HNX30,UPCOM,";
                    _propertyService.SetValue("IndexesName", indexWatchListString);
                    await _propertyService.SavePropertiesAsync();
                }
                return indexWatchListString;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Refreshes index prices, then stocks for the current template. With isRefreshWatchList
        /// false, only prices for pages already loaded are requested; with true, the first page is
        /// rebuilt. Errors are logged and not rethrown.
        /// </summary>
        private async Task RefreshData(bool isRefreshWatchList = false)
        {
            try
            {
                await RefreshIndexData().ConfigureAwait(false);
                // A null template gives a null code list, which GetStockData turns into an empty
                // StockWatchList.
                await RefreshStockData(_marketWatchTableTemplates?.CodeList, isRefreshWatchList).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Opens the category popup under the shared _isProcess guard and clears the guard once the
        /// navigation call completes.
        /// </summary>
        private async Task PopupCategory()
        {
            if (_isProcess)
            {
                return;
            }
            _isProcess = true;
            await _navigation.NavigateAsync("CategoryPopup");
            _isProcess = false;
        }
        /// <summary>
        /// Adds one code to the current template after upper-casing it. A full list or a duplicate
        /// only shows an alert. Otherwise the code is appended, for example "FPT,VNM" becomes
        /// "FPT,VNM,HPG". The list is rebuilt only when the server accepts the new code list.
        /// </summary>
        private async Task AddCodeToCategory(string stockCode)
        {
            try
            {
                // Loads the template on demand when this page receives a stock code before any
                // template was loaded.
                if (_marketWatchTableTemplates == null)
                {
                    _marketWatchTableTemplates = await GetSymbolList();
                }
                stockCode = stockCode.ToUpper();
                // Counts CodeListExtent against TradingConstants.LimitedStockCode; at or above the
                // limit, nothing is added.
                if (_marketWatchTableTemplates.CodeListExtent.Count >= TradingConstants.LimitedStockCode)
                {
                    await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111217, "OK");
                    return;
                }
                else if (_marketWatchTableTemplates.CodeListExtent.Contains(stockCode))
                {
                    await _pageDialogService.DisplayAlertAsync((_translateService.Translate("Notification")), (_translateService.Translate("ERROR_ADDSTOCKCODE")), "OK");
                    return;
                }
                else
                {
                    // The template is changed in memory before the server call, because
                    // UpdateStockListChanged sends the template's current CodeList.
                    _marketWatchTableTemplates.CodeList = _marketWatchTableTemplates.CodeList + "," + stockCode;
                    if (await UpdateStockListChanged())
                    {
                        await RefreshStockData(_marketWatchTableTemplates.CodeList, true);
                    }
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }
        /// <summary>
        /// Requests index prices, then re-raises IsLossDataStock, since the request may have
        /// changed the index helper's data-loss flag.
        /// </summary>
        private async Task RefreshIndexData()
        {
            await IndexPriceHelper.Instance().GetDataIndex().ConfigureAwait(false);
            RaisePropertyChanged(nameof(IsLossDataStock));
        }

        /// <summary>
        /// True when either the stock helper or the index helper reports lost data. Each helper
        /// refresh re-raises it.
        /// </summary>
        public bool IsLossDataStock
        {
            get
            {
                if (StockPriceHelper2.GetInstance().IsLossDataStock || IndexPriceHelper.Instance().IsLossDataIndex)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Wraps GetStockData and logs its errors. IsVisibleData is cleared afterwards in every
        /// case, which ends the initial loading state even when the load failed.
        /// </summary>
        private async Task RefreshStockData(string stockCode = "", bool isForceRefresh = true)
        {
            try
            {
                await GetStockData(stockCode, isForceRefresh);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            // Runs after the catch, so the loading state also ends after an exception.
            if (IsVisibleData)
            {
                IsVisibleData = false;
            }
        }


        /// <summary>
        /// With isLoadStockList true, rebuilds StockWatchList from the first page of the given
        /// codes. Otherwise it only re-requests prices for every page already loaded. A call made
        /// while another is running returns at once instead of waiting.
        /// </summary>
        private async Task GetStockData(string stockCode = "", bool isLoadStockList = true)
        {
            try
            {
                // Overlapping calls are dropped, not queued, so a refresh issued during a load
                // does nothing.
                if (_isGettingStockDate)
                {
                    return;
                }
                _isGettingStockDate = true;
                // Kept for DeleteStockCode, which edits this string alongside the template.
                _templateCodeList = stockCode;
                var codeList = _templateCodeList?.Split(',');
                // A code list made only of commas counts as empty. Example: "," becomes "" after
                // Replace, so the list is cleared.
                if (codeList == null || string.IsNullOrEmpty(_templateCodeList.Replace(",", "")) || codeList.Length < 1)
                {
                    StockWatchList = new ObservableCollection<StockPriceMW>();
                    _isGettingStockDate = false;
                    return;
                }
                // Full rebuild: the page buffer is cleared and restarted from offset 0.
                if (isLoadStockList)
                {
                    _listBufferStockCode.Clear();
                    // Registers the whole code list with the helper. Split here keeps empty
                    // entries, so a leading comma passes an empty first code.
                    await StockPriceHelper2.GetInstance().InStanceStockPriceHome(codeList.ToList());

                    ObservableCollection<StockPriceMW> watchlist = new ObservableCollection<StockPriceMW>();
                    var stockCodeChange = new List<StockPriceMW>();
                    // Fills the first page (offset 0) into watchlist and returns that page's code
                    // string. stockCodeChange receives the items to check for suspension.
                    _bufferStockCodes = StockPriceHelper2.GetInstance().GetStockPriceHome(ref watchlist, ref stockCodeChange, 0);
                    // Suspended codes are fetched only for the items collected in stockCodeChange,
                    // then applied to the page before it is shown.
                    var listSuspendStockCode = await StockPriceHelper2.GetInstance().GetSuspendStocks(stockCodeChange);

                    StockPriceHelper2.GetInstance().CheckAvailableStock(ref watchlist, listSuspendStockCode);
                    StockWatchList = watchlist;
                    // Recorded so a later price-only refresh re-requests this page too.
                    _listBufferStockCode.Add(_bufferStockCodes);
                    // The list is assigned before prices arrive, so rows appear first and prices
                    // fill in when UpdateStockPrice completes.
                    await UpdateStockPrice(_bufferStockCodes).ConfigureAwait(false);
                    _isGettingStockDate = false;
                }
                else
                {
                    // One price request per loaded page, run together and awaited with
                    // Task.WhenAll.
                    List<Task> lstTask = new List<Task>();
                    foreach (var listBufferStockCode in _listBufferStockCode)
                    {
                        lstTask.Add(UpdateStockPrice(listBufferStockCode));
                    }
                    // The guard is released before the requests finish, so a new GetStockData call
                    // can start while these prices are still loading.
                    _isGettingStockDate = false;
                    await Task.WhenAll(lstTask).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                _isGettingStockDate = false;
            }
        }
        /// <summary>
        /// Returns the template to show. It prefers the three cached properties when ID and name
        /// are present. Otherwise it asks the server and caches the result, preferring the template
        /// marked default (DefaultMarketWatch "1"), else the first one. A failure or exhausted
        /// retries yield a new, empty template, never null.
        /// </summary>
        private async Task<MarketWatchTableTemplate> GetSymbolList()
        {
            var template = new MarketWatchTableTemplate();
            try
            {
                // The cache is used only when all three keys exist. If any key is missing, the
                // server is asked.
                if (_propertyService.Exists("TemplateInfoID") && _propertyService.Exists("TemplateGetInfoName") && _propertyService.Exists("TemplateInfoCodeList"))
                {
                    var ID = _propertyService.GetValueAsync<string>("TemplateInfoID");
                    var TemplateName = _propertyService.GetValueAsync<string>("TemplateGetInfoName");
                    var CodeList = _propertyService.GetValueAsync<string>("TemplateInfoCodeList").ToUpper();

                    // An empty ID or name makes the cache unusable. The three keys are removed and
                    // saved before retrying, so the retry cannot hit the same cache.
                    if (string.IsNullOrEmpty(ID) || string.IsNullOrEmpty(TemplateName))
                    {
                        _propertyService.Remove("TemplateInfoID");
                        _propertyService.Remove("TemplateGetInfoName");
                        _propertyService.Remove("TemplateInfoCodeList");
                        await _propertyService.SavePropertiesAsync();
                        // After this retry, execution continues to the server request below, so
                        // the server is asked again in this call as well.
                        await LoopGetSynbol();
                    }
                    else
                    {
                        return new MarketWatchTableTemplate
                        {
                            ID = ID,
                            TemplateName = TemplateName,
                            CodeList = CodeList
                        };
                    }
                }
                //getAllTableTemplate
                var listTemplates = await _marketWatchService.GetMarketWatch("");
                // An empty but non-null result skips both branches and returns the empty template
                // created at the top.
                if (listTemplates != null && listTemplates.Any())
                {
                    // Only the exact string "1" marks the default template.
                    var defaultTemplate = listTemplates.FirstOrDefault(x => x.DefaultMarketWatch == "1");
                    if (defaultTemplate != null)
                    {
                        template = new MarketWatchTableTemplate
                        {
                            ID = defaultTemplate.ID,
                            TemplateName = defaultTemplate.TemplateName,
                            CodeList = defaultTemplate.CodeList.ToUpper()
                        };
                        await SaveMarketWatchTableTemplate(template);
                    }
                    else
                    {
                        // With no template marked default, the first one is marked default on the
                        // server, then cached.
                        var fistForDefault = listTemplates[0];
                        // Passes the client code read in the constructor. The returned value is
                        // not checked.
                        await _marketWatchService.SetDefaultMarketWatch(fistForDefault.ID, _clientCode, "");
                        template = new MarketWatchTableTemplate()
                        {
                            ID = fistForDefault.ID,
                            TemplateName = fistForDefault.TemplateName,
                            CodeList = fistForDefault.CodeList.ToUpper()
                        };
                        await SaveMarketWatchTableTemplate(template);
                    }
                }
                else if (listTemplates == null)
                {
                    // A null result means the request failed. The method retries within the shared
                    // budget and falls back to the empty template when LoopGetSynbol returns null.
                    return await LoopGetSynbol() ?? template;
                }

            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            // Also reached after an exception is logged, so callers always get a template object.
            return template;
        }

        /// <summary>
        /// Retries GetSymbolList while the counter stays below _numberLoopGetSynbol. With a limit
        /// of 5, at most four retries follow the first attempt. The counter is never reset, so the
        /// budget is shared across the whole lifetime of this view model. Returns the retry's
        /// template, or null once the budget is spent.
        /// </summary>
        private async Task<MarketWatchTableTemplate> LoopGetSynbol()
        {
            // The increment comes before the check. With a limit of 5, the counter values 1 to 4
            // retry and 5 and above return null.
            _countNumberGetSynbol += 1;
            if (_countNumberGetSynbol < _numberLoopGetSynbol)
            {
                return await GetSymbolList();
            }
            return null;
        }

        /// <summary>
        /// Writes the three keys that GetSymbolList reads back, then saves them. No server call is
        /// made here.
        /// </summary>
        private async Task SaveMarketWatchTableTemplate(MarketWatchTableTemplate template)
        {
            _propertyService.SetValue("TemplateInfoCodeList", template.CodeList);
            _propertyService.SetValue("TemplateInfoID", template.ID);
            _propertyService.SetValue("TemplateGetInfoName", template.TemplateName);
            await _propertyService.SavePropertiesAsync();
        }

        /// <summary>
        /// On iOS, going to background marks the page inactive, which drops the notification
        /// subscription.
        /// </summary>
        public override void OnSleep()
        {
            base.OnSleep();
            if (Device.RuntimePlatform == "iOS")
            {
                IsActive = false;
            }
        }
        /// <summary>
        /// On iOS, returning from background marks the page active again, which refreshes data
        /// through IsActiveChange.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (Device.RuntimePlatform == "iOS")
            {
                IsActive = true;
            }
        }
        private bool _isSubscribeMessage;
        /// <summary>
        /// Called by the IsActive setter on each real change. On activation it refreshes prices,
        /// loads the notification count once per app run and copies the helper's count into
        /// CountNoti. It then opens a pending notification, or subscribes to OpenNotiPage to open
        /// one later. On deactivation it removes that subscription.
        /// </summary>
        private async void IsActiveChange()
        {
            if (IsActive)
            {
                await RefreshData();
                // IsFirstLoginApp lives on a shared helper instance, so the count request is made
                // by whichever page activates first.
                if (!CountNotificationHelper.GetInstance().IsFirstLoginApp)
                {
                    CountNotificationHelper.GetInstance().IsFirstLoginApp = true;
                    CountNotificationHelper.GetInstance().GetCountNotification(_notificationService);
                }
                // A new model is filled through ref and then assigned, so CountNoti raises a
                // change even though the helper's values were only copied.
                var x = new CountNotiModel();
                CountNotificationHelper.GetInstance().UpdateCountNoti(ref x);
                CountNoti = x;
                // A notification that arrived before activation is handled at once. In that case
                // no subscription is made and _isSubscribeMessage keeps its previous value.
                if (App.DataNotification != null)
                {
                    await OpenNotification();
                }
                else
                {
                    // Subscribed with this instance as the subscriber, so the Unsubscribe below
                    // removes only this page's handler.
                    MessagingCenter.Subscribe<App>(this,
                   ParameterConstants.OpenNotiPage, async (
                  App app) =>
                   {
                       await OpenNotification();
                   });
                    _isSubscribeMessage = true;
                }
            }
            else
            {
                // The flag prevents unsubscribing something never subscribed when the page was
                // activated with a pending notification.
                if (_isSubscribeMessage)
                {
                    MessagingCenter.Unsubscribe<App>(this,
                   ParameterConstants.OpenNotiPage);
                    _isSubscribeMessage = false;
                }
            }
        }
        /// <summary>
        /// Sends the in-memory template (ID, name, CodeList) to the server with the client code. A
        /// response of 0 counts as accepted: the three template properties are saved and true is
        /// returned. Any other code shows its message and returns false. A null template or an
        /// exception also returns false.
        /// </summary>
        public async Task<bool> UpdateStockListChanged()
        {
            try
            {
                if (_marketWatchTableTemplates != null)
                {
                    
                    // The template's CodeList must already hold the new value; callers change it
                    // before calling.
                    var response = await _marketWatchService.UpdateMarketWatch(_marketWatchTableTemplates.ID,
                        _marketWatchTableTemplates.TemplateName, _marketWatchTableTemplates.CodeList, _clientCode, "");
                    // Only 0 is treated as success. Any other value is passed to ErrorCodeHelper
                    // for the alert text.
                    if ( response == 0 )
                    {
                        _propertyService.SetValue("TemplateInfoCodeList", _marketWatchTableTemplates.CodeList);
                        _propertyService.SetValue("TemplateInfoID", _marketWatchTableTemplates.ID);
                        _propertyService.SetValue("TemplateGetInfoName", _marketWatchTableTemplates.TemplateName);
                        await _propertyService.SavePropertiesAsync();
                        return true;
                    } else
                    {
                        // The properties are left unchanged on failure, so the cache keeps the
                        // last accepted code list.
                        await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, await ErrorCodeHelper.GetErrorMessage(response), "OK");
                    }
                    
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            return false;
        }
        /// <summary>
        /// Tries to open the other app through the URL in AppConstants.ChangeApp. If LaunchApp
        /// reports false, the store is opened instead.
        /// </summary>
        private async void ChangeApp()
        {
            var isOpen = await DependencyService.Get<IAppHandler>().LaunchApp(Configurations.AppConstants.ChangeApp.Url);
            if (!isOpen)
                await DependencyService.Get<IAppHandler>().LaunchStore();
        }
        private void ChangeClick()
        {
            ChangeIsVisible = !_changeIsVisible;
        }
        /// <summary>
        /// Opens the search page in add mode when a template with an ID exists. Otherwise it offers
        /// to open the category popup.
        /// </summary>
        private async Task WatchlistAdd()
        {
            if (_isProcess)
            {
                return;
            }
            _isProcess = true;
            // An empty template from GetSymbolList has no usable ID, so adding codes first needs a
            // category.
            if (_marketWatchTableTemplates == null || string.IsNullOrEmpty(_marketWatchTableTemplates.ID))
            {
                var ischeck = await _pageDialogService.DisplayAlertAsync((_translateService.Translate("Notification")), (_translateService.Translate("ErrorCategoryEmpty")), "OK", (_translateService.Translate("Cancel1")));
                // The guard is cleared before PopupCategory, because PopupCategory checks the same
                // flag and would otherwise return at once.
                _isProcess = false;
                if (ischeck)
                {
                    await PopupCategory();
                }
            }
            else
            {
                // On this path _isProcess stays set after navigating. OnNavigatedTo clears it when
                // the user comes back.
                NavigationParameters parameter = new NavigationParameters();
                parameter.Add(AppSettings.SearchToAdd, "");
                await _navigation.NavigateAsync("StockSearchPage", parameter);

            }
        }
        /// <summary>
        /// Opens the watchlist page with OverviewToWatchlist set. The absolute path resets the
        /// navigation stack, with a different root on iOS.
        /// </summary>
        private async Task WatchlistDetail()
        {
            if (_isProcess)
            {
                return;
            }
            _isProcess = true;
            NavigationParameters parameter = new NavigationParameters();
            parameter.Add(ParameterConstants.OverviewToWatchlist, true);
            // The iOS path starts at NavigationPage; the other platforms start at MainPage.
            if (Device.RuntimePlatform == "iOS")
                await _navigation.NavigateAsync("/NavigationPage/WatchlistPage3", parameter);
            else
                await _navigation.NavigateAsync("/MainPage/NavigationPage/WatchlistPage3", parameter);
            _isProcess = false;
        }
        /// <summary>
        /// Opens the detail page for a tapped stock. Items without a stock code are ignored.
        /// </summary>
        private async Task WatchlistItem(StockPriceMW obj)
        {
            if (obj?.StockCode == null)
                return;

            if (_isProcess)
            {
                return;
            }
            _isProcess = true;
            NavigationParameters parameter = new NavigationParameters()
            {
                { "StockCode", obj.StockCode }
            };
            await _navigation.NavigateAsync("StockDetailPage", parameter);
            // Clearing the selection lets the same row be tapped again. It re-enters this method
            // through the SelectedItem setter, where the null check returns at once.
            SelectedItem = null;
            _isProcess = false;
        }
        private bool _isOpenIndexPage;
        public ICommand ReloadDataCommand { get; private set; }
        /// <summary>
        /// Opens IndexDetailPage only for the six index codes listed below; other codes do nothing.
        /// _isOpenIndexPage blocks repeat taps until OnNavigatedTo clears it.
        /// </summary>
        private void ItemIndexListviewClick(object obj)
        {
            if (obj == null)
                return;
            if (_isOpenIndexPage)
                return;
            var indexModel = (IndexModel)obj;
            if (indexModel != null)
            {
                var code = indexModel.IndexCode.ToUpper();
                // The code is upper-cased only for this comparison; the original IndexCode is
                // passed on.
                if (code.Equals("VNI") || code.Equals("HNXINDEX") || code.Equals("HNX") || code.Equals("UPCOM") || code.Equals("VN30") || code.Equals("HNX30"))
                {
                    _isOpenIndexPage = true;
                    NavigationParameters parameter = new NavigationParameters();
                    parameter.Add("IndexCode", indexModel.IndexCode);
                    // This navigation is not awaited; the flag set above guards against a second
                    // tap.
                    _navigation.NavigateAsync("IndexDetailPage", parameter);
                }

            }
        }
        /// <summary>
        /// Opens the full index page under the shared _isProcess guard.
        /// </summary>
        private async Task IndexDetail()
        {
            if (_isProcess)
            {
                return;
            }
            _isProcess = true;
            NavigationParameters parameter = new NavigationParameters();
            await _navigation.NavigateAsync("IndexesPage", parameter);
            _isProcess = false;
        }
        /// <summary>
        /// Removes one stock after confirmation. When only one row is shown, it shows an alert and
        /// stops.
        /// </summary>
        private async Task DeleteStockCode(object obj)
        {
            if (_isProcess)
            {
                return;
            }
            _isProcess = true;

            // Counts the rows currently shown, which may be fewer than the codes in the template
            // when not all pages are loaded.
            if (StockWatchList.Count == 1)
            {
                await _pageDialogService.DisplayAlertAsync((_translateService.Translate("Notification")), (_translateService.Translate("DELETEERROR2")), "OK");
                _isProcess = false;
                return;
            }
            var stock = (StockPriceMW)obj;
            if (await _pageDialogService.DisplayAlertAsync((_translateService.Translate("Notification")), string.Format(_translateService.Translate("Delete"), stock.StockCode), "OK", (_translateService.Translate("CANCEL"))))
            {
                try
                {
                    var oldCodeList = _marketWatchTableTemplates.CodeList;
                    var oldTemplateCodeList = _templateCodeList;
                    // Wrapping in commas lets Replace match whole codes only. Example:
                    // "FPT,VNM,HPG" minus VNM becomes ",FPT,VNM,HPG," and then ",FPT,HPG,"; the
                    // second Replace collapses a doubled comma, and the outer commas stay.
                    _marketWatchTableTemplates.CodeList = ("," + _marketWatchTableTemplates.CodeList + ",").Replace("," + stock.StockCode + ",", ",").Replace(",,", ",");
                    _templateCodeList = (_templateCodeList + ",").Replace("," + stock.StockCode + ",", ",").Replace(",,", ",");
                    // The local list and the helper's code list change only after the server
                    // accepted the new code list. The template's CodeList string is changed in
                    // memory before the call and restored if the server does not accept it.
                    if (await UpdateStockListChanged())
                    {
                        var t = StockPriceHelper2.GetInstance().StockCodeList.Remove(stock.StockCode);
                        StockWatchList.Remove(stock);
                    }
                    else
                    {
                        _marketWatchTableTemplates.CodeList = oldCodeList;
                        _templateCodeList = oldTemplateCodeList;
                    }
                }
                catch (Exception e)
                {
                    CrashesHelper.TrackError(e);
                }
            }

            _isProcess = false;
        }
        /// <summary>
        /// Opens ManageStockCodePage. This and Search have no _isProcess guard.
        /// </summary>
        private async Task WatchlistManage()
        {
            NavigationParameters parameter = new NavigationParameters();
            await _navigation.NavigateAsync("ManageStockCodePage", parameter);
        }
        private async Task Search()
        {
            NavigationParameters parameter = new NavigationParameters();
            parameter.Add(AppSettings.SearchToDetail, "");
            await _navigation.NavigateAsync("StockSearchPage", parameter);
        }

        bool _isOpenNotiPage;
        /// <summary>
        /// Opens the notification page modally, with the overview marker parameter. IsOpenNotiPage
        /// blocks repeat taps until OnNavigatedTo clears it.
        /// </summary>
        private async Task OpenNotificationPage()
        {
            NavigationParameters parameter = new NavigationParameters();
            parameter.Add(TradingConstants.OverViewParameter, "1");
            // The parameters are built before this check but are unused when the page is already
            // opening.
            if (IsOpenNotiPage)
                return;
            IsOpenNotiPage = true;
            // The two true arguments request modal, animated navigation.
            await NavigationService.NavigateAsync("NotiPage", parameter, true, true);

        }
        /// <summary>
        /// Reorders codes after a drag. The dragged code is moved to the template position of the
        /// code currently at the target row, the list is joined back into CodeList and sent to the
        /// server, and then the row is moved. Example: ["FPT","VNM","HPG"], dragging HPG onto FPT's
        /// row gives "HPG,FPT,VNM".
        /// </summary>
        public async Task MoveTo(string oldStockCode, int newIndex, int oldIndex)
        {
            try
            {
                var data = _marketWatchTableTemplates.CodeListExtent;
                // StockWatchList[newIndex] is read before the row is moved, so it names the code
                // the dragged one is placed before or after.
                _marketWatchTableTemplates.CodeList = string.Join(",", MoveTo(ref data, data.IndexOf(oldStockCode), data.IndexOf(StockWatchList[newIndex].StockCode)));
                await UpdateStockListChanged().ConfigureAwait(false);
                StockWatchList.Move(oldIndex, newIndex);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }
        /// <summary>
        /// Moves one element in place and returns the same list.
        /// </summary>
        private List<T> MoveTo<T>(ref List<T> data, int oldIndex, int newIndex)
        {
            T item = data[oldIndex];
            // Remove drops the first equal element. This matches oldIndex only while the codes are
            // unique, which AddCodeToCategory enforces by rejecting duplicates.
            data.Remove(item);
            data.Insert(newIndex, item);
            return data;
        }

        #region NotificationGoTo
        /// <summary>
        /// Handles the pending App.DataNotification once. Type 9400 with a url opens
        /// InvestmentReportPage with that url. Any other notification opens NotiPage. Both are
        /// opened modally.
        /// </summary>
        private async Task OpenNotification()
        {
            try
            {
                var notification = App.DataNotification;
                if (notification != null)
                {
                    // Cleared before navigating, so a second activation or message does not open
                    // the same notification again.
                    App.DataNotification = null;
                    NavigationParameters parameter = new NavigationParameters();
                    parameter.Add(TradingConstants.OverViewParameter, "1");
                    var app = (Application.Current as App);
                    string pageCode = "NotiPage";
                    if (app != null)
                    {
                        // The type is parsed from its string form. A missing key or a non-numeric
                        // value falls back to NotiPage.
                        if (notification.ContainsKey("type") && notification.ContainsKey("url") && int.TryParse(notification["type"].ToString(), out int type) && type == 9400)
                        {
                            // "&device=mobile" is appended as is, so the url is expected to
                            // already hold a query string.
                            parameter.Add(TradingConstants.OpenUrlReport, $"{notification["url"] ?.ToString()}&device=mobile");
                            pageCode = "InvestmentReportPage";
                        }
                        await NavigationService.NavigateAsync(pageCode, parameter, true, true);
                    }
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }
        #endregion

        /// <summary>
        /// Loading flag. It is raised in the constructor and by ReloadDataCommand, and cleared by
        /// RefreshStockData.
        /// </summary>
        public bool IsVisibleData
        {
            get { return _isVisibleData; }
            set { SetProperty(ref _isVisibleData, value); }
        }

        private StockPriceMW _selectedItem;

        /// <summary>
        /// Setting a new item runs WatchlistItemCommand, so selecting a row opens its detail page.
        /// </summary>
        public StockPriceMW SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // SetProperty returns false for the same item, so reselecting the current item
                // does nothing.
                if (SetProperty(ref _selectedItem, value))
                {
                    WatchlistItemCommand.Execute(_selectedItem);
                }
            }
        }
        public CountNotiModel CountNoti
        {
            get
            {
                return _countNoti;
            }
            set
            {
                SetProperty(ref _countNoti, value);
            }
        }
        public bool IsOpenNotiPage
        {
            get
            {
                return _isOpenNotiPage;
            }
            set
            {
                SetProperty(ref _isOpenNotiPage, value);
            }
        }
        #region LoadMore
        public ICommand LoadMoreCommand { get; set; }
        /// <summary>
        /// Appends the next page of stocks when the list view scrolls to its end. It stops when all
        /// template codes are shown or the view is already busy. After a one-second delay it
        /// fetches from offset currentCount, marks suspended stocks, appends the rows and requests
        /// their prices. Exceptions are swallowed.
        /// </summary>
        public async void LoadMore(object obj)
        {
            var listview = obj as SfListView;
            if (listview == null)
                return;
            try
            {
                int currentCount = StockWatchList.Count;
                // Example: with 20 rows shown and 20 codes in the template, nothing is left to
                // load.
                if (currentCount == _marketWatchTableTemplates.CodeListExtent.Count)
                    return;
                // IsBusy both blocks overlapping loads and shows the control's busy indicator.
                if (listview.IsBusy)
                    return;
                listview.IsBusy = true;
                // Runs before any data is read, so the busy indicator shows for at least one
                // second.
                await Task.Delay(1000);
                if (StockWatchList != null && StockWatchList.Any())
                {
                    ObservableCollection<StockPriceMW> watchlist = new ObservableCollection<StockPriceMW>();
                    var stockCodeChange = new List<StockPriceMW>();
                    // currentCount is the offset, so the helper continues right after the rows
                    // already shown.
                    _bufferStockCodes = StockPriceHelper2.GetInstance().GetStockPriceHome(ref watchlist, ref stockCodeChange, currentCount);
                    // An empty code string means no further page, and the busy state is ended
                    // here.
                    if (string.IsNullOrEmpty(_bufferStockCodes))
                    {
                        listview.IsBusy = false;
                        return;
                    }
                    _listBufferStockCode.Add(_bufferStockCodes);

                    Stopwatch stop = new Stopwatch();
                    stop.Start();
                    // Suspended codes are checked only for the new page's items.
                    var listSuspendStockCode = await StockPriceHelper2.GetInstance().GetSuspendStocks(stockCodeChange);
                    stop.Stop();
                    StockPriceHelper2.GetInstance().CheckAvailableStock(ref watchlist, listSuspendStockCode);
                    if (watchlist.Any())
                    {

                        // Rows are added one by one to the existing collection, keeping what is
                        // already shown.
                        foreach (var item in watchlist)
                        {
                            StockWatchList.Add(item);
                        }


                    }
                    await UpdateStockPrice(_bufferStockCodes).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {

            }
            // Reached after the catch too, so the busy indicator is always cleared except by the
            // early returns above it.
            listview.IsBusy = false;
        }
        #endregion
        /// <summary>
        /// Guard for GetStockData. It is reset on every exit from that method, including the catch.
        /// </summary>
        bool _isGettingStockDate;
        /// <summary>
        /// Guard that drops overlapping RefreshCommand runs.
        /// </summary>
        private bool _isLoadRefreshing;
        /// <summary>
        /// Set in the constructor and started there. Not used anywhere else in this class.
        /// </summary>
        private QuateLor.Portable.Services.PushQuoteService.IMarketStatusService _marketService;
        /// <summary>
        /// Requests prices for one page's code string through the stock helper. It then re-raises
        /// IsLossDataStock, because the request may change the helper's data-loss flag.
        /// </summary>
        private async Task<bool> UpdateStockPrice(string stockCodes)
        {
            // _isFullDisplay comes from the IsWatchlistDisplayFull preference read at
            // construction.
            var retVar = await StockPriceHelper2.GetInstance().UpdateStockPrice(stockCodes, _infoService, _isFullDisplay);
            RaisePropertyChanged(nameof(IsLossDataStock));
            return retVar;
        }
        public ICommand RefreshCommand { get; private set; }
        private bool _isRefreshing;
        /// <summary>
        /// Mirrors the pull-to-refresh state. RefreshCommand sets it to false once
        /// InitMarketWatchList finishes.
        /// </summary>
        public bool IsRefreshing
        {
            get
            {
                return _isRefreshing;
            }
            set
            {
                SetProperty(ref _isRefreshing, value);
            }
        }
    }
}
