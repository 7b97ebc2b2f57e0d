/*
 * View model for a three-page asset report. Page 0 shows stock holdings with a cash summary, page
 * 1 splits available stock into normal, bound and margin tables, and page 2 lists a client balance
 * breakdown. Each page's data comes from IReportService, is mapped or converted here, and is
 * written to bindable properties and capped table heights that the view binds to. Loads start from
 * a SelectPage change, Prism activation through IsActive, an iOS resume, or the pull-to-refresh
 * command. Per-page busy flags keep a selection-driven load and a pull-driven load of the same
 * page from overlapping, and pulls are also throttled to one fetch per five seconds.
 */
using AutoMapper;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using QuateLor.Portable.Models.StockGatewayModel.TradingModel;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Report;
using Prism;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using Prism.Services;
using Syncfusion.SfDataGrid.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using static QuateLor.Portable.Resources.AppResources;

namespace QuateLor.Portable.ViewModels.Assets
{
    /// <summary>
    /// Implements IActiveAware so Prism can set IsActive when this view becomes active;
    /// App.IsActiveReportAssetPage is kept in step with activation and with navigation to and from
    /// the page.
    /// </summary>
    public class ReportAssetPageViewModel : ViewModelBase, IActiveAware
    {
        #region --- Private variables ---

        /// <summary>
        /// Height of the page-0 holdings grid, derived as rows*40+40 and capped at 300 by its
        /// setter.
        /// </summary>
        private double _stockTableHeight;
        private double _stockNormalTableHeight;
        private double _stockBoundTableHeight;
        private double _stockMarginTableHeight;
        /// <summary>
        /// Written only by the bound-table height setter; true when the requested height went over
        /// the 300 cap.
        /// </summary>
        private bool _isvisibleBoxview;
        /// <summary>
        /// Raised for the duration of a pull-driven fetch on page 0, 1 or 2 respectively;
        /// RefreshData skips a page while its flag is up.
        /// </summary>
        private bool _isLoadingPullToRefreshAsset;
        private bool _isLoadingPullToRefreshStock;
        private bool _isLoadingPullToRefreshMoney;
        IReportService _reportService;
        IPropertyService _propertyService;
        ITranslateService _translateService;
        private List<StockAvailableDetails> _stockAvailableNormals;
        private List<StockAvailableDetailsTable2Model> _stockAvailableBounds;
        private List<StockAvailableDetails> _stockAvailableMargins;
        private ClientBalanceDetails _cashDetails;
        /// <summary>
        /// Table visibility flags, set by the loaders from whether matching rows came back.
        /// </summary>
        private bool _isVisibleAsset;
        private bool _isVisibleNormal;
        private bool _isVisibleBound;
        private bool _isVisibleMargin;
        private List<AssetStockItemDto> _assetStockItems;
        private string _normalMoney;
        private string _cash;
        private string _dividendMoneyWaiting;
        
        private AssetCashItem _paymentPending;
        private string _stockVal;
        private string _stockAndCash;
        private string _outstandingLoans;
        private string _totalAsset;
        private List<AssetMoney> _assetCashs;
        private bool _isActive;
        private string _cashAllPending;
        private bool _isLoading;
        private bool _isFirst;
        private bool _isPullToRefreshMoney;
        private bool _isPullToRefreshStock;
        private bool _isPullToRefreshAsset;
        private bool _loadingStock;
        private bool _loadingMoney;
        private bool _loadingAsset;
        /// <summary>
        /// Backing fields for IsGettingBalanceStock, IsGettingMoneys and IsGettingStocks;
        /// RefreshDataPullToRefresh skips a page while its flag is up.
        /// </summary>
        private bool _isGetBalanceStock;
        private bool _isGetCashs;
        private bool _isGetStocks;
        private bool _isLoadingReport;
        /// <summary>
        /// Index of the shown page: 0 assets, 1 stocks, 2 money, as dispatched in RefreshData and
        /// RefreshDataPullToRefresh.
        /// </summary>
        private int _selectPage;
        /// <summary>
        /// True unless navigation carried the notification parameter; Sell uses it to choose
        /// between broadcasting a message and navigating directly.
        /// </summary>
        private bool _hasNavigationBar;
        /// <summary>
        /// Built on first use by Map() and reused for every later holdings mapping.
        /// </summary>
        private IMapper _mappper;
        private INavigationService _navigationService;
        /// <summary>
        /// Earliest time the next pull-driven fetch of each page may run; starting in year 1 means
        /// the first pull always fetches.
        /// </summary>
        private DateTime _timeGetBalanceStock = new DateTime(1, 1, 1, 1, 1, 1);
        private DateTime _timeGetStock = new DateTime(1, 1, 1, 1, 1, 1);
        private DateTime _timeGetMoney = new DateTime(1, 1, 1, 1, 1, 1);
        /// <summary>
        /// Seconds added to the current time after each pull-driven fetch; a pull inside that
        /// window only stops the spinner.
        /// </summary>
        private int _buffertime = 5;

        #endregion



        #region --- Public Properties ---

        public double StockTableHeight
        {
            get { return _stockTableHeight; }
            // Assigning the property again re-enters this setter with 300, which is not above the
            // cap, so the recursion ends after one extra pass. Example: 9 rows give 9*40+40 = 400,
            // stored briefly, then replaced by 300.
            set
            {
                SetProperty(ref _stockTableHeight, value);
                if (StockTableHeight > 300)
                {
                    StockTableHeight = 300;
                }
            }
        }
        public double StockNormalTableHeight
        {
            get { return _stockNormalTableHeight; }
            set
            {
                // Same cap as StockTableHeight: a value above 300 is stored, then overwritten by a
                // second pass with 300.
                SetProperty(ref _stockNormalTableHeight, value);
                if (StockNormalTableHeight > 300)
                {
                    StockNormalTableHeight = 300;
                }

            }
        }
        public double StockBoundTableHeight
        {
            get { return _stockBoundTableHeight; }
            set
            {
                SetProperty(ref _stockBoundTableHeight, value);
                // The clamp sets 300 again, which hides the box view, so it is shown after the
                // clamp: IsvisibleBoxview tells whether the requested height went over 300.
                if (StockBoundTableHeight > 300)
                {
                    StockBoundTableHeight = 300;
                    IsvisibleBoxview = true;

                }
                else
                {
                    IsvisibleBoxview = false;

                }
            }
        }
        public double StockMarginTableHeight
        {
            get { return _stockMarginTableHeight; }
            set
            {
                // Capped at 300 the same way; unlike the bound table, no box-view flag follows the
                // cap here.
                SetProperty(ref _stockMarginTableHeight, value);
                if (StockMarginTableHeight > 300)
                {
                    StockMarginTableHeight = 300;

                }

            }
        }

        public bool IsvisibleBoxview
        {
            get { return _isvisibleBoxview; }
            set
            {
                SetProperty(ref _isvisibleBoxview, value);
            }
        }

        public bool HasNavigationBar
        {
            get { return _hasNavigationBar; }
            set { SetProperty(ref _hasNavigationBar, value); }
        }
        public string OutstandingLoans
        {
            get { return _outstandingLoans; }
            set { SetProperty(ref _outstandingLoans, value); }
        }
        public string TotalAsset
        {
            get { return _totalAsset; }
            set { SetProperty(ref _totalAsset, value); }
        }
        public string StockAndCash
        {
            get { return _stockAndCash; }
            set { SetProperty(ref _stockAndCash, value); }
        }
        public string StockVal
        {
            get { return _stockVal; }
            set { SetProperty(ref _stockVal, value); }
        }
        public string NormalCash
        {
            get { return _normalMoney; }
            set { SetProperty(ref _normalMoney, value); }
        }
        public string Cash
        {
            get { return _cash; }
            set { SetProperty(ref _cash, value); }
        }
        public string DividendMoneyWaiting
        {
            get { return _dividendMoneyWaiting; }
            set { SetProperty(ref _dividendMoneyWaiting, value); }
        }

        /// <summary>
        /// Holds the type-1 cash row's parts as numbers (available, dividend, T0 to T2, total),
        /// next to the formatted string fields built from the same row.
        /// </summary>
        public AssetCashItem PaymentPending
        {
            get => _paymentPending;
            set { SetProperty(ref _paymentPending, value); }
        }

        /// <summary>
        /// Sum of T0, T1 and T2 from the type-1 cash row, as text.
        /// </summary>
        public string CashAllPending
        {
            get { return _cashAllPending; }
            set { SetProperty(ref _cashAllPending, value); }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { SetProperty(ref _isLoading, value); }
        }
        public ClientBalanceDetails CashDetails
        {
            get => _cashDetails;
            set { SetProperty(ref _cashDetails, value); }
        }

        public List<StockAvailableDetails> StockAvailableNormals
        {
            get => _stockAvailableNormals;
            set { SetProperty(ref _stockAvailableNormals, value); }
        }
        public List<StockAvailableDetailsTable2Model> StockAvailableBounds
        {
            get => _stockAvailableBounds;
            set { SetProperty(ref _stockAvailableBounds, value); }
        }
        public List<StockAvailableDetails> StockAvailableMargins
        {
            get => _stockAvailableMargins;
            set { SetProperty(ref _stockAvailableMargins, value); }
        }

        /// <summary>
        /// Rows for the money page, in the order GetMoney builds them.
        /// </summary>
        public List<AssetMoney> AssetCashs
        {
            get => _assetCashs;
            set { SetProperty(ref _assetCashs, value); }
        }

        /// <summary>
        /// Holdings rows for page 0, including the last service row, whose Total_Lastest_Price also
        /// feeds StockVal; Sell ignores a row whose symbol is TOTAL.
        /// </summary>
        public List<AssetStockItemDto> AssetStockItems
        {
            get => _assetStockItems;
            set { SetProperty(ref _assetStockItems, value); }
        }

        public bool IsVisibleNormal
        {
            get => _isVisibleNormal;
            set { SetProperty(ref _isVisibleNormal, value); }
        }
        public bool IsVisibleBound
        {
            get => _isVisibleBound;
            set { SetProperty(ref _isVisibleBound, value); }
        }
        public bool IsVisibleMargin
        {
            get => _isVisibleMargin;
            set { SetProperty(ref _isVisibleMargin, value); }
        }


        /// <summary>
        /// Shown only when the holdings table has more than one row.
        /// </summary>
        public bool IsVisibleAsset
        {
            get => _isVisibleAsset;
            set { SetProperty(ref _isVisibleAsset, value); }
        }

        /// <summary>
        /// Bound to pull-to-refresh; runs LoadingData, which goes through the throttled
        /// RefreshDataPullToRefresh.
        /// </summary>
        public ICommand PullToRefreshCommand { get; set; }
        public ICommand SellCommand { get; set; }


        /// <summary>
        /// Spinner state per page; RefreshDataPullToRefresh sets the current page's flag back to
        /// false whether or not it fetched.
        /// </summary>
        public bool IsPullToRefreshMoney
        {
            get => _isPullToRefreshMoney;
            set => SetProperty(ref _isPullToRefreshMoney, value);
        }
        public bool IsPullToRefreshStock
        {
            get => _isPullToRefreshStock;
            set => SetProperty(ref _isPullToRefreshStock, value);
        }
        public bool IsPullToRefreshAsset
        {
            get => _isPullToRefreshAsset;
            set => SetProperty(ref _isPullToRefreshAsset, value);
        }
        /// <summary>
        /// Busy flags for selection-driven loads. RefreshData sets one to true, then to the Get
        /// method's result; those methods return false, so the flag drops once the load completes.
        /// </summary>
        public bool IsGettingBalanceStock
        {
            get => _isGetBalanceStock;
            set => SetProperty(ref _isGetBalanceStock, value);
        }
        public bool IsGettingMoneys
        {
            get => _isGetCashs;
            set => SetProperty(ref _isGetCashs, value);
        }
        public bool IsGettingStocks
        {
            get => _isGetStocks;
            set => SetProperty(ref _isGetStocks, value);
        }

        /// <summary>
        /// Set by Prism through IActiveAware; SetProperty calls IsActiveChange only when the value
        /// actually changes.
        /// </summary>
        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value, IsActiveChange);
        }

        /// <summary>
        /// SetProperty runs the callback only on a real change, so selecting the page that is
        /// already current does not reload it.
        /// </summary>
        public int SelectPage
        {
            get => _selectPage;
            set => SetProperty(ref _selectPage, value, async () => await RefreshData(true));
        }
        #endregion



        #region ---Public Event---

        public event EventHandler IsActiveChanged;

        #endregion



        #region --- Constructor ---

        public ReportAssetPageViewModel(
            INavigationService navigationService,
            IReportService reportService,
            IPropertyService propertyService,
            ITranslateService translateService) :
            base(navigationService)
        {
            _reportService = reportService;
            _propertyService = propertyService;
            _translateService = translateService;
            _navigationService = navigationService;
            // The pull command takes no parameter; the tap command receives the grid's event
            // arguments as object.
            PullToRefreshCommand = new DelegateCommand(LoadingData);
            SellCommand = new DelegateCommand<object>(Sell);
            // Default until OnNavigatingTo sees the notification parameter.
            HasNavigationBar = true;
        }

        #endregion

        #region ---Override---

        public override void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);

            // Opened from a notification: no navigation bar, so Sell pushes the order page itself
            // instead of broadcasting a tab change.
            if (parameters.ContainsKey(TradingConstants.NotificationParameter))
            {
                HasNavigationBar = false;
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            App.IsActiveReportAssetPage = true;


            // The page index is optional; assigning it starts RefreshData only when it differs
            // from the current SelectPage, so arriving with page 0 starts no load from this
            // method.
            if (parameters != null && parameters.ContainsKey("page"))
            {
                SelectPage = parameters.GetValue<int>("page");
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);

            App.IsActiveReportAssetPage = false;
        }
        #endregion



        #region --- Private helpers ---


        /// <summary>
        /// Loads page 0 with one service call returning both tables: Table feeds the holdings grid
        /// and Table1 the cash summary. Both helpers complete synchronously, so WhenAll receives
        /// finished tasks. A null response leaves the previous values on screen, and the false
        /// result lets RefreshData clear its busy flag.
        /// </summary>
        private async Task<bool> GetBalanceStock()
        {
            var stocks = await _reportService.GetAllStockCash();

            if (stocks != null)
            {
                await Task.WhenAll(GetAssetStock(stocks.Table), GetAssetCash(stocks.Table1));
            }

            return false;
        }

        /// <summary>
        /// Builds the AutoMapper configuration once and caches it in _mappper. FontData and the
        /// Extend members are left unmapped, Group is taken from the source's Gr, and each item is
        /// constructed with the translate service.
        /// </summary>
        private IMapper Map()
        {
            if (_mappper == null)
            {
                var config = new MapperConfiguration(cfg =>
                {
                    cfg.CreateMap<AssetStockModel, AssetStockItemDto>()
                        .ForMember(x => x.FontData, o => o.Ignore())
                        .ForMember(x => x.AvailableQtyExtend, o => o.Ignore())
                        .ForMember(x => x.PendingQttyExtend, o => o.Ignore())
                        .ForMember(x => x.ValExtend, o => o.Ignore())
                        .ForMember(x => x.MOExtend, o => o.Ignore())
                        .ForMember(x => x.Stockt0Extend, o => o.Ignore())
                        .ForMember(x => x.Stockt1Extend, o => o.Ignore())
                        .ForMember(x => x.Stockt2Extend, o => o.Ignore())
                        .ForMember(x => x.Lastest_PriceExtend, o => o.Ignore())
                        .ForMember(x => x.AvgPriceExtend, o => o.Ignore())
                        .ForMember(x => x.Group, o => o.MapFrom(source => source.Gr))
                        .ConstructUsing(a => new AssetStockItemDto(_translateService));
                });

                _mappper = config.CreateMapper();
            }

            return _mappper;
        }


        /// <summary>
        /// Fills page 0's holdings. With a single row the table is hidden and AssetStockItems keeps
        /// its earlier list; with two or more, every row is mapped and the height follows, e.g. 4
        /// rows give 4*40+40 = 200, under the cap.
        /// </summary>
        private Task GetAssetStock(List<AssetStockModel> listStocks)
        {
            try
            {
                if (listStocks != null)
                {
                    // The last row's Total_Lastest_Price becomes the holdings value, even when the
                    // table itself stays hidden.
                    StockVal = listStocks[listStocks.Count - 1].Total_Lastest_Price.ToString() ?? "";

                    if (listStocks.Count > 1)
                    {
                        IsVisibleAsset = true;
                        var AssetStockItemList = new List<AssetStockItemDto>();
                        foreach (var i in listStocks)
                        {
                            var AssetStockItem = Map().Map<AssetStockModel, AssetStockItemDto>(i);
                            AssetStockItemList.Add(AssetStockItem);
                        }

                        AssetStockItems = AssetStockItemList;

                        StockTableHeight = AssetStockItems.Count * 40 + 40;
                    }
                    else
                    {
                        IsVisibleAsset = false;
                    }

                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }

            return Task.FromResult(1);
        }

        /// <summary>
        /// Reads the cash summary rows by CashType: 1 fills the detailed cash fields, 2
        /// StockAndCash, 3 OutstandingLoans, 4 TotalAsset; any other type is ignored. If two rows
        /// share a type, the later row's values win.
        /// </summary>
        private Task GetAssetCash(List<AssetCashModel> listCashs)
        {
            try
            {
                if (listCashs != null)
                {
                    foreach (var item in listCashs)
                    {
                        // CashType is converted to a number before matching, so the cases compare
                        // numeric values rather than text.
                        switch (item.CashType.ConvertToDouble())
                        {
                            case 1:

                                NormalCash = (item.TotalCash ?? "").ConvertToDouble().ToString() ?? "";
                                Cash = (item.AvailableCash ?? "").ConvertToDouble().ToString() ?? "";
                                // T0, T1 and T2 are converted and added: values 100, 250 and 0
                                // give 350.
                                CashAllPending = (item.T0.ConvertToDouble() + item.T1.ConvertToDouble() + item.T2.ConvertToDouble()).ToString() ?? "";
                                PaymentPending = new AssetCashItem()
                                {
                                    AvailableCash = item.AvailableCash.ConvertToDouble(),
                                    Dividend = item.Dividend.ConvertToDouble(),
                                    T0 = item.T0.ConvertToDouble(),
                                    T1 = item.T1.ConvertToDouble(),
                                    T2 = item.T2.ConvertToDouble(),
                                    TotalCash = item.TotalCash.ConvertToDouble()
                                };
                                DividendMoneyWaiting = (item.Dividend ?? "").ConvertToDouble().ToString() ?? "";
                                break;

                            case 2:
                                StockAndCash = item.TotalCash.ConvertToDouble().ToString() ?? "";
                                break;

                            case 3:
                                OutstandingLoans = item.TotalCash.ConvertToDouble().ToString() ?? "";
                                break;

                            case 4:
                                TotalAsset = item.TotalCash.ConvertToDouble().ToString() ?? "";
                                break;

                        }
                    }

                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }

            return Task.FromResult(1);
        }

        /// <summary>
        /// Loads page 1. Table rows are mapped to StockAvailableDetails and split by their exact
        /// StockType text: "1.0" goes to the normal table, "5.0" to the margin table, and other
        /// types are shown in neither. Table1 rows go to the bound table unmapped. A mapper is
        /// built on each call rather than cached as in Map(). The result is false in every path,
        /// which clears IsGettingStocks.
        /// </summary>
        public async Task<bool> GetStocks()
        {
            try
            {
                var listStocks = new List<StockAvailableDetails>();
                var data = await _reportService.GetStockAvailableDetailsAsync();

                if (data == null)
                    return false;


                var config = new MapperConfiguration(cfg =>
                {
                    cfg.CreateMap<StockAvailableDetailsModel, StockAvailableDetails>();
                });
                IMapper mapper = config.CreateMapper();

                foreach (var item in data.Table)
                {
                    var stock = mapper.Map<StockAvailableDetailsModel, StockAvailableDetails>(item);
                    listStocks.Add(stock);
                }

                // When no row matches, the table is hidden but StockAvailableNormals keeps its
                // last list.
                var normals = listStocks.Where(e => e.StockType == "1.0");
                if (normals.Any())
                {
                    IsVisibleNormal = true;
                    StockAvailableNormals = normals.ToList();
                    StockNormalTableHeight = StockAvailableNormals.Count * 40 + 40;

                }
                else
                {
                    IsVisibleNormal = false;
                }

                // When Table1 is null or empty, neither IsVisibleBound nor StockAvailableBounds is
                // touched, so the bound table keeps its previous state.
                if (data.Table1 != null && data.Table1.Any())
                {
                    var tmp = data.Table1;
                    if (tmp.Any())
                    {
                        IsVisibleBound = true;
                        StockAvailableBounds = tmp.ToList();
                        // The setter also drives IsvisibleBoxview: 6 rows give 280 and leave it
                        // off, 7 rows give 320, which is capped and turns it on.
                        StockBoundTableHeight = StockAvailableBounds.Count * 40 + 40;
                    }
                    else
                    {
                        IsVisibleBound = false;
                    }
                }


                var margins = listStocks.Where(e => e.StockType == "5.0");
                if (margins.Any())
                {
                    IsVisibleMargin = true;
                    StockAvailableMargins = margins.ToList();
                    StockMarginTableHeight = StockAvailableMargins.Count * 40 + 40;


                }
                else
                {
                    IsVisibleMargin = false;
                }


            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }


            return false;
        }


        /// <summary>
        /// Loads page 2 from the first balance record only; a null or empty result leaves
        /// AssetCashs as it was. Each entry pairs a translated label with a value, and the list
        /// order is the display order.
        /// </summary>
        public async Task<bool> GetMoney()
        {
            try
            {
                var data = await _reportService.GetClientBalanceDetailsAsync();
                if (data != null && data.Count > 0)
                {
                    var model = data[0];

                    // CashTrading and CashFee are rounded to whole units, halves away from zero,
                    // before being added for the Pending row: 1234.5 and 10.5 become 1235 and 11,
                    // shown as 1246.
                    var cashTrading = (long)Math.Round(model.CashTrading, MidpointRounding.AwayFromZero);
                    var cashFee = (long)Math.Round(model.CashFee, MidpointRounding.AwayFromZero);
                    // The debt entry's label is the DEBTFEE constant rather than a
                    // translate-service key, and its value goes through ConvertToDouble while the
                    // others use ToString directly.
                    var list = new List<AssetMoney>
                        {
                            new AssetMoney
                            {
                                Content = _translateService.Translate("InitialBalance"),
                                Money = model.LedgerBalance.ToString()??""
                            },
                            new AssetMoney
                            {
                                Content = _translateService.Translate("CashAdvance"),
                                Money = model.CashAdvance.ToString() ?? ""
                            },
                            new AssetMoney
                            {
                                Content = _translateService.Translate("Transfering"),
                                Money = model.acashtransfer.ToString() ?? ""
                            },
                            new AssetMoney
                            {
                                Content = _translateService.Translate("RemainPurchasingStock"),
                                Money = model.StockVal.ToString() ?? ""
                            },
                             new AssetMoney
                            {
                                Content = _translateService.Translate("OtherCash"),
                                Money = model.adhoc.ToString() ?? ""
                            },


                            new AssetMoney
                            {
                                Content = _translateService.Translate("Pending"),
                                Money = (cashTrading + cashFee).ToString()??""
                            },
                            new AssetMoney
                            {
                                Content = DEBTFEE,
                                Money = model.Adebt.ConvertToDouble().ToString()??""
                            },
                            new AssetMoney
                            {
                                Content = _translateService.Translate("CurrentBalance"),
                                Money = model.SDCTGD.ToString() ??""
                            },

                        };


                    AssetCashs = list;
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            return false;
        }

        /// <summary>
        /// async void so DelegateCommand can call it; exceptions are caught inside
        /// RefreshDataPullToRefresh.
        /// </summary>
        private async void LoadingData()
        {
            await RefreshDataPullToRefresh();
        }

        /// <summary>
        /// Pull-driven refresh of the current page. A fetch runs only if no selection-driven load
        /// of that page is busy, no pull of it is already running, and its next-allowed time has
        /// passed; that time is then moved five seconds ahead. The spinner flag is cleared in every
        /// case. Example: a pull at 0 s fetches and sets the next-allowed time to 5 s; a pull at 3
        /// s fetches nothing but still stops the spinner.
        /// </summary>
        private async Task RefreshDataPullToRefresh()
        {
            try
            {
                var now = DateTime.Now;
                switch (SelectPage)
                {
                    case 0:
                        if (!_isLoadingPullToRefreshAsset && !IsGettingBalanceStock)
                        {
                            _isLoadingPullToRefreshAsset = true;
                            if (_timeGetBalanceStock < now)
                            {
                                // The window is set before the await, so the five seconds count
                                // from the start of the fetch, not its end.
                                _timeGetBalanceStock = now + TimeSpan.FromSeconds(_buffertime);
                                await GetBalanceStock();
                            }
                            _isLoadingPullToRefreshAsset = false;
                        }
                        IsPullToRefreshAsset = false;
                        break;
                    case 1:
                        if (!_isLoadingPullToRefreshStock && !IsGettingStocks)
                        {
                            _isLoadingPullToRefreshStock = true;
                            if (_timeGetStock < now)
                            {
                                _timeGetStock = now + TimeSpan.FromSeconds(_buffertime);
                                await GetStocks();
                            }
                            _isLoadingPullToRefreshStock = false;
                        }
                        IsPullToRefreshStock = false;
                        break;
                    case 2:
                        if (!_isLoadingPullToRefreshMoney && !IsGettingMoneys)
                        {
                            _isLoadingPullToRefreshMoney = true;
                            if (_timeGetMoney < now)
                            {
                                _timeGetMoney = now + TimeSpan.FromSeconds(_buffertime);
                                await GetMoney();
                            }
                            _isLoadingPullToRefreshMoney = false;
                        }
                        IsPullToRefreshMoney = false;
                        break;
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Selection-driven load of the current page, used by SelectPage changes, activation and
        /// the iOS resume. It skips a page while a pull fetch of it runs or its own busy flag is
        /// up, and it neither checks nor moves the pull throttle times.
        /// </summary>
        private async Task RefreshData(bool isSelectTab)
        {
            try
            {
                switch (SelectPage)
                {
                    case 0:
                        if (!IsGettingBalanceStock && !_isLoadingPullToRefreshAsset)
                        {
                            IsGettingBalanceStock = true;
                            // GetBalanceStock returns false, which clears the flag once the load
                            // completes.
                            IsGettingBalanceStock = await GetBalanceStock();
                        }
                        break;
                    case 1:
                        if (!IsGettingStocks && !_isLoadingPullToRefreshStock)
                        {
                            IsGettingStocks = true;
                            IsGettingStocks = await GetStocks();
                        }
                        break;
                    case 2:
                        if (!IsGettingMoneys && !_isLoadingPullToRefreshMoney)
                        {
                            IsGettingMoneys = true;
                            IsGettingMoneys = await GetMoney();
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Reloads the current page on resume only on iOS; other platforms start no load here.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();

            if (Device.RuntimePlatform == "iOS")
            {
                await RefreshData(true);
            }
        }

        /// <summary>
        /// Becoming active marks the page active in App, waits half a second, then reloads the
        /// current page; becoming inactive only clears the App flag.
        /// </summary>
        private async void IsActiveChange()
        {
            if (IsActive)
            {
                App.IsActiveReportAssetPage = true;

                await Task.Delay(500);

                await RefreshData(true);
            }
            else
            {
                App.IsActiveReportAssetPage = false;
            }
        }

        /// <summary>
        /// Handles a row tap. _isFirst turns away further taps until this one finishes and is
        /// cleared before each early return. A StockAvailableDetails row opens a sell order:
        /// StockType "1.0" sends BUYSELL SELL, any other type the margin-sell flag. An
        /// AssetStockItemDto row sends its symbol with SELL unless the symbol is TOTAL. Other row
        /// types, such as the bound table's StockAvailableDetailsTable2Model, end without
        /// navigation.
        /// </summary>
        private async void Sell(object asset)
        {
            try
            {
                if (_isFirst)
                    return;
                _isFirst = true;

                var args = asset as GridTappedEventArgs;
                // The highlight-clearing message goes out before the row is inspected, so it is
                // sent even when the tap ends without navigation.
                MessagingCenter.Send(Application.Current as App, ParameterConstants.ClearHighLightItem);
                if (args != null)
                {
                    if (args.RowData == null)
                    {
                        _isFirst = false;
                        return;
                    }


                    var selectedItem = args.RowData as StockAvailableDetails;
                    NavigationParameters param = new NavigationParameters();
                    if (selectedItem != null)
                    {
                        param.Add("STOCKCODE", selectedItem.Scrip);

                        if (selectedItem.StockType.ToString() == "1.0")
                        {
                            param.Add("BUYSELL", "SELL");
                        }
                        else
                        {
                            param.Add("AssetPageRequestSellMargin", true);
                        }
                    }
                    else
                    {
                        var rowData = args.RowData as AssetStockItemDto;

                        if (rowData != null)
                        {
                            if (rowData.symbol.ToString() != "TOTAL")
                            {


                                param.Add("STOCKCODE", rowData.symbol);
                                param.Add("BUYSELL", "SELL");
                            }
                            else
                            {
                                _isFirst = false;
                                return;
                            }


                        }
                        else
                        {
                            _isFirst = false;
                            return;
                        }
                    }


                    await Task.Delay(TimeSpan.FromMilliseconds(80));
                    // With a navigation bar, the parameters are broadcast under
                    // ChangeTabPlaceOrder for a subscriber to handle; without one, PlaceOrderPage
                    // is pushed through this view model's navigation service.
                    if (HasNavigationBar)
                    {

                        MessagingCenter.Send<App, INavigationParameters>(
                            (App)Application.Current,
                            "ChangeTabPlaceOrder",
                            param);
                    }
                    else
                    {
                        await _navigationService.NavigateAsync("PlaceOrderPage", param);
                    }

                    _isFirst = false;
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }

        }
    }


    #endregion
}
