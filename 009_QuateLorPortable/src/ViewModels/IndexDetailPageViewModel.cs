/*
 * Drives a detail screen for one market index. It takes an index code from navigation and polls
 * the index detail service once a second while the page is active and the market is open. It
 * exposes the latest index figures, up to three session breakdowns, chart settings and a page
 * title for binding. Navigation calls flip IsActive, and its change callback subscribes or
 * unsubscribes the market-status event and a login message, then starts the first fetch.
 * GetDataPrice is the single fetch path: its first run starts the timer, which then calls it back
 * every second until StopTimer runs, and a shared flag keeps fetches from overlapping.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Infrastructure;
using QuateLor.Portable.Models;
using QuateLor.Portable.Services.PushQuoteService;
using Prism;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuateLor.Portable.ViewModels.Login;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace QuateLor.Portable.ViewModels
{
    /// <summary>
    /// Implements IActiveAware so IsActive can be driven from navigation; OnNavigatedTo and
    /// OnNavigatedFrom force each transition themselves.
    /// </summary>
    public class IndexDetailPageViewModel : ViewModelBase, IActiveAware
    {
        private IndexModel _indexModel;
        private readonly ITranslateService _translateService;
        private readonly IInfoServiceHO _infoServiceHo;
        private readonly IInfoService _infoService;
        private readonly IPropertyService _propertyService;
        private readonly INavigationService _navigationService;
        private int _productTypeIndex;
        private List<ProductType> _productTypes;
        private ObservableCollection<TopRealtime> _listDataUp;
        private ObservableCollection<TopRealtime> _listDataDown;
        private ObservableCollection<TopRealtime> _listDataMostActive;
        private bool _isVisible3Index;
        private string _titlePage;
        /// <summary>
        /// Fires GetDataPrice every second once started; it is created once in the constructor and
        /// afterwards only started or stopped.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// True while this page is the navigation target; checked after the one-second delay in
        /// IsActiveChange and OnResume to decide whether polling continues or stops.
        /// </summary>
        private bool _isOnNavigatedTo = true;
        private bool _isActive;
        private bool _isVisibleData;
        private bool _isProcess;
        private bool _expandchart = true;
        private SessionPrice _sessionPrice1;
        private SessionPrice _sessionPrice2;
        private SessionPrice _sessionPrice3;
        private int _language;
        /// <summary>
        /// In-flight flag for GetDataPrice: set on entry, cleared when the fetch finishes or
        /// returns early, and also cleared by StopTimer.
        /// </summary>
        private bool _isGetData;
        private IMarketStatusService _marketStatus;

        public event EventHandler IsActiveChanged;
        /// <summary>
        /// Bindable holder for one session's figures, filled from entries 1 to 3 of the index
        /// detail response; every value is a display string except the colour.
        /// </summary>
        public class SessionPrice : BindableBase
        {
            private string _matchPrice;
            private string _iconArrow;
            private string _totalVal;
            private string _totalQty;
            private string _changePrice;
            private string _changePricePct;
            private Color _changeColor;

            public string IconArrow
            {
                get => _iconArrow;
                set => SetProperty(ref _iconArrow, value);
            }

            public string MatchPrice
            {
                get => _matchPrice;
                set => SetProperty(ref _matchPrice, value);
            }

            public string TotalVal
            {
                get => _totalVal;
                set => SetProperty(ref _totalVal, value);
            }

            public string TotalQty
            {
                get => _totalQty;
                set => SetProperty(ref _totalQty, value);
            }

            public string ChangePrice
            {
                get => _changePrice;
                set => SetProperty(ref _changePrice, value);
            }

            public string ChangePricePct
            {
                get => _changePricePct;
                set => SetProperty(ref _changePricePct, value);
            }

            public Color ChangeColor
            {
                get => _changeColor;
                set => SetProperty(ref _changeColor, value);
            }
        }
        /// <summary>
        /// Setting a different value runs IsActiveChange, while setting the same value does
        /// nothing, so the navigation handlers first write the field to the opposite value.
        /// </summary>
        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value, IsActiveChange);
        }

        public IndexModel IndexModel
        {
            // Never hands null to bindings: with no model held, each read returns a new
            // placeholder with the unchanged colour, so edits made to that placeholder are not
            // kept.
            get => _indexModel ?? new IndexModel() { ChangeColor = AppConstants.ColorConstants.ColorPriceUnchanged };
            set
            {
                SetProperty(ref _indexModel, value);
                // IndexCodeForChart is computed from _indexModel, so the view must be told it
                // changed whenever a new model is set.
                RaisePropertyChanged("IndexCodeForChart");
            }
        }

        public string TitlePage
        {
            get => _titlePage;
            set => SetProperty(ref _titlePage, value);
        }

        public bool IsVisible3Index
        {
            get => _isVisible3Index;
            set => SetProperty(ref _isVisible3Index, value);
        }

        /// <summary>
        /// Translates the Type of the product type at _productTypeIndex, which the constructor sets
        /// to 0 and nothing in this class changes.
        /// </summary>
        public string ProductTypeText => _translateService.Translate(_productTypes[_productTypeIndex].Type);

        public SessionPrice SessionPrice1
        {
            get => _sessionPrice1;
            set => SetProperty(ref _sessionPrice1, value);
        }

        public SessionPrice SessionPrice2
        {
            get => _sessionPrice2;
            set => SetProperty(ref _sessionPrice2, value);
        }

        public SessionPrice SessionPrice3
        {
            get => _sessionPrice3;
            set => SetProperty(ref _sessionPrice3, value);
        }

        public string IndexCodeForChart
        {
            get
            {
                // Maps the short codes used in navigation to chart symbols; for example "vni"
                // becomes "VNI" and returns "VNINDEX", while "vn30" returns "VN30". A missing
                // model or blank code gives an empty string.
                if (_indexModel == null || string.IsNullOrWhiteSpace(_indexModel.IndexCode))
                {
                    return "";
                }

                var indexCodeUpper = _indexModel.IndexCode.ToUpper();
                switch (indexCodeUpper)
                {
                    case "HNX":
                        return "HNXINDEX";
                    case "VNI":
                        return "VNINDEX";
                    case "UPCOM":
                        return "UPCOMINDEX";
                    default:
                        return indexCodeUpper;
                }
            }
        }

        public ObservableCollection<TopRealtime> ListDataUp
        {
            get => _listDataUp;
            set => SetProperty(ref _listDataUp, value);
        }

        public ObservableCollection<TopRealtime> ListDataDown
        {
            get => _listDataDown;
            set => SetProperty(ref _listDataDown, value);
        }

        public ObservableCollection<TopRealtime> ListDataMostActive
        {
            get => _listDataMostActive;
            set => SetProperty(ref _listDataMostActive, value);
        }

        public bool IsVisibleData
        {
            get => _isVisibleData;
            set => SetProperty(ref _isVisibleData, value);
        }

        public bool IsProcess
        {
            get => _isProcess;
            set => SetProperty(ref _isProcess, value);
        }

        public bool Expandchart
        {
            get => _expandchart;
            set
            {
                SetProperty(ref _expandchart, value);
            }
        }
        /// <summary>
        /// Any language id other than the Vietnamese one, including an unknown id, gives "EN".
        /// </summary>
        public string ChartLocale => _language != AppSettings.LanguageVI.Id ? "EN" : "VI";

        public DelegateCommand ExpandChartCommand { get; set; }
        public IndexDetailPageViewModel(INavigationService navigationService,
                                        ITranslateService translateService,
                                        IInfoServiceHO infoServiceHo,
                                        IInfoService infoService,
                                        IPropertyService propertyService,
                                        IMarketStatusService marketStatus) : base(navigationService)
        {
            _marketStatus = marketStatus;
            _indexModel = new IndexModel();
            _translateService = translateService;
            _infoServiceHo = infoServiceHo;
            _infoService = infoService;
            _propertyService = propertyService;
            _navigationService = navigationService;
            _productTypeIndex = 0;
            // Read once here, so a later language change does not update ChartLocale for this
            // instance.
            _language = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
            _productTypes = AppSettings.ProductTypes;
            // Created but not started; GetDataPrice starts it on its first call.
            _timer = new Timer(TimeSpan.FromSeconds(1), async () =>
            {
                await GetDataPrice();
            });
            ExpandChartCommand = new DelegateCommand(ExpandChart);
        }

        /// <summary>
        /// Expandchart starts true, so the first press sets it false, forces landscape and records
        /// the horizontal state in App.IsViewHorizontalPage; the next press reverses all three.
        /// </summary>
        private void ExpandChart()
        {
            if (Expandchart)
            {
                Expandchart = false;

                DependencyService.Get<IOrientationHandler>().ForceLandscape();
                App.IsViewHorizontalPage = true;
            }
            else
            {
                Expandchart = true;

                DependencyService.Get<IOrientationHandler>().ForcePortrait();
                App.IsViewHorizontalPage = false;
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            _isOnNavigatedTo = false;
            // The field is forced to true before the property is set to false so SetProperty
            // always sees a change and IsActiveChange runs its stop branch, even if IsActive was
            // already false.
            _isActive = true;
            IsActive = false;
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Without an IndexCode parameter the model held before is kept, so returning to the
            // page reuses the last index.
            if (parameters != null && parameters.ContainsKey("IndexCode"))
            {
                var indexCode = parameters["IndexCode"] as string;
                IndexModel = new IndexModel()
                {
                    IndexCode = indexCode
                };
            }
            SetTitlePage();
            _isOnNavigatedTo = true;
            // Mirror of OnNavigatedFrom: forcing the field to false guarantees IsActiveChange runs
            // its start branch.
            _isActive = false;
            IsActive = true;
        }

        /// <summary>
        /// Fetches a top list for the current index with type argument "1"; a null result or any
        /// exception gives an empty collection, with exceptions reported to CrashesHelper, so
        /// callers never receive null.
        /// </summary>
        public async Task<ObservableCollection<TopRealtime>> GetDataTabDataUp()
        {
            try
            {
                var listData = await _infoService.GetTopRealtimes(_indexModel.IndexCode, "1");
                return new ObservableCollection<TopRealtime>(listData ?? new List<TopRealtime>());
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                return new ObservableCollection<TopRealtime>();
            }
        }

        /// <summary>
        /// Same as GetDataTabDataUp with type argument "2".
        /// </summary>
        public async Task<ObservableCollection<TopRealtime>> GetDataTabDataDown()
        {
            try
            {
                var listData = await _infoService.GetTopRealtimes(_indexModel.IndexCode, "2");
                return new ObservableCollection<TopRealtime>(listData ?? new List<TopRealtime>());
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                return new ObservableCollection<TopRealtime>();
            }
        }

        /// <summary>
        /// Same as GetDataTabDataUp with type argument "3".
        /// </summary>
        public async Task<ObservableCollection<TopRealtime>> GetDataTabDataMostActive()
        {
            try
            {
                var listData = await _infoService.GetTopRealtimes(_indexModel.IndexCode, "3");
                return new ObservableCollection<TopRealtime>(listData ?? new List<TopRealtime>());
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                return new ObservableCollection<TopRealtime>();
            }
        }

        private void SetTitlePage()
        {
            if (_indexModel == null)
            {
                return;
            }

            // Codes are compared in upper case; "HNXINDEX" and "HNX" share a title, and a code
            // that matches no case leaves TitlePage as it was.
            switch (_indexModel.IndexCode.ToUpper())
            {
                case "VNI":
                    TitlePage = "VN Index " + _translateService.Translate("DETAIL");
                    break;

                case "HNXINDEX":
                case "HNX":
                    TitlePage = "HNX Index " + _translateService.Translate("DETAIL");
                    break;

                case "UPCOM":
                    TitlePage = "UPCOM Index " + _translateService.Translate("DETAIL");
                    break;

                case "VN30":
                    TitlePage = "VN30 " + _translateService.Translate("DETAIL");
                    break;

                case "HNX30":
                    TitlePage = "HNX30 " + _translateService.Translate("DETAIL");
                    break;
            }
        }

        private async Task GetDataPrice()
        {
            // Returns at once while a previous fetch is unfinished, so one-second ticks cannot
            // stack up behind a slow request.
            if (_isGetData)
            {
                return;
            }
            _isGetData = true;
            // Because the timer starts here, any fetch, including the one from IsActiveChange or
            // OnResume, switches polling on; StartTimer does nothing if the timer already runs.
            StartTimer();
            try
            {
                var listData = await _infoService.GetIndexDetail(IndexModel.IndexCode);
                if (listData == null)
                {
                    _isGetData = false;
                    return;
                }
                var indexModels = listData as IndexModel[] ?? listData.ToArray();
                if (indexModels.ToList().Count > 0)
                {
                    // The first entry of the response becomes the new IndexModel but is given the
                    // requested code, so the title and chart symbol stay tied to the navigated
                    // index.
                    var tempCode = _indexModel.IndexCode;
                    indexModels.ToList()[0].IndexCode = tempCode;
                    IndexModel = indexModels.ToList()[0] ?? new IndexModel
                    {
                        IndexCode = tempCode
                    };
                    var myVariable = _indexModel.ChangeValue;
                    // Colour follows the sign of ChangeValue: 1.5 gives the up colour, 0 the
                    // unchanged colour, -0.2 the down colour.
                    if (myVariable > 0)
                        IndexModel.ChangeColor = AppConstants.ColorConstants.ColorPriceUp;
                    else if (myVariable == 0)
                        IndexModel.ChangeColor = AppConstants.ColorConstants.ColorPriceUnchanged;
                    else
                        IndexModel.ChangeColor = AppConstants.ColorConstants.ColorPriceDown;

                    // Sessions are shown only when exactly four entries come back: entry 0 is the
                    // index itself and entries 1 to 3 fill SessionPrice1 to SessionPrice3. Any
                    // other count hides them but keeps the old session objects.
                    if (indexModels.ToList().Count == 4)
                    {
                        IsVisible3Index = true;
                        var dataSession1 = indexModels.ToList()[1];
                        SessionPrice1 = new SessionPrice
                        {
                            MatchPrice = dataSession1.MarketIndex,
                            ChangePrice = dataSession1.ChangeIndex,
                            ChangePricePct = dataSession1.ChangePctIndex,
                            IconArrow = dataSession1.ArrowIndex,
                            TotalQty = dataSession1.TotalQttyIndex,
                            TotalVal = dataSession1.TotalValueIndex
                        };
                        // Same sign rule as the index colour, applied to this session's
                        // ChangeIndexValue.
                        if (dataSession1.ChangeIndexValue > 0)
                            SessionPrice1.ChangeColor = AppConstants.ColorConstants.ColorPriceUp;
                        else if (dataSession1.ChangeIndexValue == 0)
                            SessionPrice1.ChangeColor = AppConstants.ColorConstants.ColorPriceUnchanged;
                        else
                            SessionPrice1.ChangeColor = AppConstants.ColorConstants.ColorPriceDown;
                        var dataSession2 = indexModels.ToList()[2];
                        SessionPrice2 = new SessionPrice
                        {
                            MatchPrice = dataSession2.MarketIndex,
                            ChangePrice = dataSession2.ChangeIndex,
                            ChangePricePct = dataSession2.ChangePctIndex,
                            IconArrow = dataSession2.ArrowIndex,
                            TotalQty = dataSession2.TotalQttyIndex,
                            TotalVal = dataSession2.TotalValueIndex,
                        };
                        if (dataSession2.ChangeIndexValue > 0)
                            SessionPrice2.ChangeColor = AppConstants.ColorConstants.ColorPriceUp;
                        else if (dataSession2.ChangeIndexValue == 0)
                            SessionPrice2.ChangeColor = AppConstants.ColorConstants.ColorPriceUnchanged;
                        else
                            SessionPrice2.ChangeColor = AppConstants.ColorConstants.ColorPriceDown;
                        var dataSession3 = indexModels.ToList()[3];
                        SessionPrice3 = new SessionPrice
                        {
                            MatchPrice = dataSession3.MarketIndex,
                            ChangePrice = dataSession3.ChangeIndex,
                            ChangePricePct = dataSession3.ChangePctIndex,
                            IconArrow = dataSession3.ArrowIndex,
                            TotalQty = dataSession3.TotalQttyIndex,
                            TotalVal = dataSession3.TotalValueIndex
                        };
                        if (dataSession3.ChangeIndexValue > 0)
                            SessionPrice3.ChangeColor = AppConstants.ColorConstants.ColorPriceUp;
                        else if (dataSession3.ChangeIndexValue == 0)
                            SessionPrice3.ChangeColor = AppConstants.ColorConstants.ColorPriceUnchanged;
                        else
                            SessionPrice3.ChangeColor = AppConstants.ColorConstants.ColorPriceDown;
                    }
                    else
                    {
                        IsVisible3Index = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are reported and swallowed, so a failed tick leaves the timer running and
                // the next tick retries.
                CrashesHelper.TrackError(e);
            }
            // StartTimer raised IsVisibleData, so it is lowered once a fetch completes.
            if (IsVisibleData)
            {
                IsVisibleData = false;
            }

            _isGetData = false;
        }

        /// <summary>
        /// On iOS only, resuming the app repeats the activation sequence: fetch, resubscribe, wait
        /// one second, then check market status, or stop if the page is no longer the navigation
        /// target.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();
            if (Device.RuntimePlatform == "iOS")
            {
                await GetDataPrice();
                _marketStatus.SubscribeEventMarket(GetMarketStatus);
                await Task.Delay(1000);
                if (_isOnNavigatedTo)
                {
                    GetMarketStatus();
                }
                else
                {
                    StopTimer();
                }
            }
        }

        /// <summary>
        /// Pairs with OnResume: on iOS the timer is stopped and the market event unsubscribed when
        /// the app goes to the background.
        /// </summary>
        public override void OnSleep()
        {
            base.OnSleep();
            if (Device.RuntimePlatform == "iOS")
            {
                StopTimer();
                _marketStatus.UnSubscribeEventMarket(GetMarketStatus);
            }
        }

        /// <summary>
        /// Runs after every change of IsActive. Deactivation unsubscribes both event sources and
        /// stops polling. Activation subscribes to market-status changes and to a login message
        /// that deactivates the page, then fetches once, which starts the timer. After one second
        /// it either checks the market status or stops the timer if navigation away happened
        /// meanwhile.
        /// </summary>
        private async void IsActiveChange()
        {
            if (!IsActive)
            {
                _marketStatus.UnSubscribeEventMarket(GetMarketStatus);
                StopTimer();
                MessagingCenter.Unsubscribe<LoginPageViewModel>(this, AppConstants.ParameterConstants.UnSubMessagingCenter);
            }
            else
            {
                _marketStatus.SubscribeEventMarket(GetMarketStatus);
                MessagingCenter.Subscribe<LoginPageViewModel>(this, AppConstants.ParameterConstants.UnSubMessagingCenter, login => { IsActive = false; });
                await GetDataPrice();
                await Task.Delay(1000);

                if (_isOnNavigatedTo)
                {
                    GetMarketStatus();
                }
                else
                {
                    StopTimer();
                }
            }
        }

        /// <summary>
        /// Handles market-status events and the post-activation check: a closed market stops
        /// polling, while an open one fetches immediately and leaves the timer running only while
        /// the page is active.
        /// </summary>
        private async void GetMarketStatus()
        {
            try
            {
                if (!_marketStatus.IsOpenMarketStatus)
                {
                    StopTimer();
                    return;
                }
                await GetDataPrice();
                if (!IsActive)
                {
                    StopTimer();
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                StopTimer();
            }
        }

        /// <summary>
        /// Also clears _isGetData and IsVisibleData, so the next GetDataPrice can run even if a
        /// fetch started before the stop is still in flight.
        /// </summary>
        private void StopTimer()
        {
            if (_timer != null && _timer.Started)
            {
                _timer.Stop();
            }
            _isGetData = false;
            IsVisibleData = false;
        }
        /// <summary>
        /// Raises IsVisibleData only when the timer actually starts, that is, on the first fetch
        /// after a stop.
        /// </summary>
        private void StartTimer()
        {
            if (_timer != null && !_timer.Started)
            {
                _timer.Start();
                IsVisibleData = true;
            }
        }

    }
}
