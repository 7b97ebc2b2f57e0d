/*
 * Runs a margin-contract screen with a pay tab and a renew tab. Loading calls the margin service
 * for contracts, renew info and sellable contracts. It maps each contract to
 * ListAllStockBalanceDto with a lazily built AutoMapper config, sorts them by scrip and builds new
 * Pay and Renew child view models over that same ContractItems list. Filter commands flip flags on
 * Pay or Renew and rebuild the shown list from ContractItems. Most handlers first check the shared
 * IsLoading busy flag and return if it is set. After a successful pay or renew, the list is
 * reloaded and the cash for the tab picked by SelectedIndex is recomputed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.Cache;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.Margin;
using QuateLor.Portable.Services.Report;

namespace QuateLor.Portable.ViewModels.Margin
{
    public class ManageMarginPageViewModel : ViewModelBase
    {
        #region variable 

        /// <summary>
        /// Guard for NavigationDetailContract: it is true while a detail navigation is awaited, so
        /// repeated taps in that time are ignored, and it is reset once NavigateAsync returns.
        /// </summary>
        private bool _isFirst;
        private readonly IMarginService _marginService;
        private readonly IReportService _reportService;
        private readonly IPropertyService _propertyService;
        private readonly IPageDialogService _dialogService;
        private readonly ITranslateService _translateService;
        private readonly IAccountService _accountService;
        private readonly INavigationService _navigationService;
        private ICacheService _cachedService;
        /// <summary>
        /// Read once in the constructor and passed to every PayCash and RenewContract call made by
        /// this instance.
        /// </summary>
        private string _clientCode;
        /// <summary>
        /// Built by the first call to Map and reused after that.
        /// </summary>
        private IMapper _mappper;
        /// <summary>
        /// Refreshed on each contract reload. It is used only to mark a contract as sellable before
        /// its detail page opens.
        /// </summary>
        private IEnumerable<MarginContract> _listSell;

        private IEnumerable<MarginContractRenewInfo> _resultRenew;
        /// <summary>
        /// One list instance is handed to both child view models, so filters that assign it
        /// directly show the shared list itself.
        /// </summary>
        private List<ListAllStockBalanceDto> _contractItems;

        #endregion

        #region Public Variables

        private RenewViewModel _renew;
        private PayViewModel _pay;
        private ContractViewModel _contractVm;
        private AccountInfo _accountInfo;
        /// <summary>
        /// Tab selector: 1 is pay and 2 is renew. GetCashBalance ignores any other value.
        /// </summary>
        private int _selectedIndex;
        private bool _isLoading;
        private string _selectedSCripPayItem;
        private bool _isHavingToken;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        /// <summary>
        /// Every set, even to the same value, starts GetCashBalance without awaiting it, so the
        /// cash for the chosen tab is fetched in the background.
        /// </summary>
        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                SetProperty(ref _selectedIndex, value);
                GetCashBalance();
            }
        }

        /// <summary>
        /// Works as a one-shot trigger. A new value runs the search, then the field is set back to
        /// null and the change is raised, so picking the same scrip again still counts as a change.
        /// </summary>
        public string SelectedSCripPayItem
        {
            get => _selectedSCripPayItem;
            set
            {
                if (_selectedSCripPayItem != value)
                {
                    _selectedSCripPayItem = value;
                    // The search runs on the calling thread. SearchMarginPayCrip queues its
                    // list updates to the main thread itself.
                    try
                    {
                        SearchMarginPayCrip(value);
                    }
                    catch (Exception e)
                    {
                        // The search may have set IsLoading before it threw, so the flag is
                        // cleared here to let later commands run.
                        CrashesHelper.TrackError(e);
                        IsLoading = false;
                    }
                    _selectedSCripPayItem = null;
                    this.RaisePropertyChanged(nameof(SelectedSCripPayItem));
                }
            }
        }

        /// <summary>
        /// Null until the first load. OnNavigatedTo uses null to decide whether to load at all.
        /// </summary>
        public List<ListAllStockBalanceDto> ContractItems
        {
            get => _contractItems;
            set => SetProperty(ref _contractItems, value);
        }

        public RenewViewModel Renew
        {
            get => _renew;
            set => SetProperty(ref _renew, value);
        }

        public PayViewModel Pay
        {
            get => _pay;
            set => SetProperty(ref _pay, value);
        }

        public ContractViewModel ContractVm
        {
            get => _contractVm;
            set => SetProperty(ref _contractVm, value);
        }

        /// <summary>
        /// The parameter "1" clears the pay search. Any other non-empty value clears the renew
        /// search.
        /// </summary>
        public DelegateCommand<string> ClearStockCodeCommand { get; set; }

        #endregion

        public bool IsHavingToken
        {
            get => _isHavingToken;
            set
            {
                SetProperty(ref _isHavingToken, value);
                this.RaisePropertyChanged(nameof(IsHavingToken));
                this.RaisePropertyChanged(nameof(IsHavingToken));
            }
        }

        #region Commands

        public ICommand SelectedCommand { get; set; }

        public ICommand ExpiresPayCommand { get; set; }

        public ICommand ExecutePayCommand { get; set; }

        public ICommand PayCommand { get; set; }
        public ICommand PayProcessingCommand { get; set; }

        public ICommand RenewCommand { get; set; }

        public ICommand MenuCommand { get; set; }

        private bool _isShowMenu;

        public bool IsShowMenu
        {
            get => _isShowMenu;
            set => SetProperty(ref _isShowMenu, value);
        }

        public DelegateCommand<string> MenuMarginCommand { get; set; }
        public ICommand PullToRefreshCommand { get; set; }

        #endregion

        // constructor 
        public ManageMarginPageViewModel(INavigationService navigationService, IMarginService marginService,
            IPropertyService propertyService, ITranslateService translateService, IReportService reportService,
            IPageDialogService pageDialog, ICacheService cacheService, IAccountService accountService) : base(navigationService)
        {
            _navigationService = navigationService;
            _cachedService = cacheService;
            _marginService = marginService;
            _propertyService = propertyService;
            _translateService = translateService;
            _reportService = reportService;
            _dialogService = pageDialog;
            _accountService = accountService;
            IsShowMenu = false;
            // The client code is taken once at construction time, not on each call.
            _clientCode = _propertyService.GetValueAsync<string>("ClientCode");

            // add comands
            ExpiresPayCommand = new DelegateCommand(ExpiresPay);
            ExecutePayCommand = new DelegateCommand(ExecutePay);
            ExpiresRenewCommand = new DelegateCommand(ExpiresRenew);
            ExecuteRenewCommand = new DelegateCommand(ExecuteRenew);
            PayCommand = new DelegateCommand(async () => await PayCash());
            RenewCommand = new DelegateCommand(async () => await RenewContract());
            SelectedCommand = new DelegateCommand<ListAllStockBalanceDto>(async e => await NavigationDetailContract(e));
            PayProcessingCommand = new DelegateCommand(PayProcessing);
            // The reload is awaited first, so the cash balance is computed against the new Pay and
            // Renew objects and their totals.
            PullToRefreshCommand = new DelegateCommand(async () =>
            {
                await GetListMarginContract();
                GetCashBalance();
            });
            ClearStockCodeCommand = new DelegateCommand<string>(ClearStockCode);
            // Flips the menu panel open or closed on each invocation.
            MenuCommand = new DelegateCommand(() => IsShowMenu = !IsShowMenu);
            MenuMarginCommand = new DelegateCommand<string>(async obj => await MenuMargin(obj));
        }

        /// <summary>
        /// "1" opens MorSecuritiesPage and "2" opens LimitChangePage; any other value does nothing.
        /// The leading "/" makes these absolute Prism navigations, which replace the current
        /// navigation stack.
        /// </summary>
        private async Task MenuMargin(string tab)
        {
            if (tab.Equals("1"))
            {
                await _navigationService.NavigateAsync("/MainPage/NavigationPage/MorSecuritiesPage");
            }
            else if (tab.Equals("2"))
            {
                await _navigationService.NavigateAsync("/MainPage/NavigationPage/LimitChangePage");
            }
        }

        /// <summary>
        /// Resets the search text and sets the stock code to AppResources.ALL, which every filter
        /// treats as no scrip filter. It then sends a message on the main thread so the page can
        /// refocus its search entry. A null or empty page does nothing.
        /// </summary>
        private void ClearStockCode(string page)
        {
            if(string.IsNullOrEmpty(page))
                return;
            if (page.Equals("1"))
            {
                Pay.TextScripSearch = "";
                Pay.StockCode = AppResources.ALL;
                Device.BeginInvokeOnMainThread(() =>
                {
                    MessagingCenter.Send((App)Application.Current, "PaySearchStockCodeEntryFocus");
                });
            }
            else
            {
                Renew.TextScripSearch = "";
                Renew.StockCodeRn = AppResources.ALL;
                Device.BeginInvokeOnMainThread(() =>
                {
                    MessagingCenter.Send((App)Application.Current, "RenewSearchStockCodeEntryFocus");
                });
            }
        }

        #region Pay

        /// <summary>
        /// Toggles the processing filter. When it is on, the pay list shows only Level 2 contracts,
        /// for all scrips or for the chosen one, and PayProcess runs. When it is off, the
        /// unfiltered or scrip-filtered list returns and UnPayProcess runs. Unlike the other
        /// filters, it does not bail out when IsLoading is already set.
        /// </summary>
        private void PayProcessing()
        {
            try
            {
                if (!IsLoading)
                {
                    IsLoading = true;
                }
                // Selections are cleared after every toggle, so no checked contract carries over
                // into the newly filtered list.
                Pay.IsProcessing = !Pay.IsProcessing;
                Pay.UnCheckAllContractMargin();

                if (Pay.IsProcessing)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // ALL and SYMBOL both mean that no single scrip is chosen, so only the
                        // Level test applies.
                        if (Pay.StockCode.Equals(AppResources.ALL) ||
                            Pay.StockCode.Equals(AppResources.SYMBOL))
                        {
                            Pay.ContractItemPays = ContractItems.Where(e => e.Level == 2).ToList();
                        }
                        else
                        {
                            Pay.ContractItemPays = ContractItems
                                .Where(e => e.Scrip.Equals(Pay.StockCode) && e.Level == 2)
                                .ToList();
                        }

                        Pay.PayProcess();
                    });
                }
                else
                {
                    // The list update is queued to the main thread, so IsLoading may be cleared at
                    // the end of this method before the queued update runs.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (Pay.StockCode.Equals(AppResources.ALL) ||
                            Pay.StockCode.Equals(AppResources.SYMBOL))
                        {
                            // Assigns the shared ContractItems list itself rather than a filtered
                            // copy.
                            Pay.ContractItemPays = ContractItems;
                        }
                        else
                        {
                            Pay.ContractItemPays = ContractItems.Where(e => e.Scrip.Equals(Pay.StockCode))
                                .ToList();
                        }

                        Pay.UnPayProcess();
                    });
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }

            if (IsLoading)
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Returns at once if another operation is busy. The outcome of Pay.PayCash decides whether
        /// the contract list and cash are refreshed.
        /// </summary>
        private async Task PayCash()
        {
            if (IsLoading)
                return;

            IsLoading = true;

            var result = await Pay.PayCash(_clientCode);

            if (result)
            {
                // IsLoading must be cleared before the reload, because GetListMarginContract
                // returns without doing anything while the flag is set.
                if (IsLoading)
                {
                    IsLoading = false;
                }

                await GetListMarginContract();
                GetCashBalance();
            }
            else
            {
                if (IsLoading)
                {
                    IsLoading = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Picks a filter level from the pay flags, checked in the order execute, expire,
        /// processing, so a later true flag wins. For example, IsExpire and IsProcessing both true
        /// gives level 2. Level 0 filters by scrip only, level 1 by scrip and IsExpire, and level 2
        /// by scrip and Level equal to 2.
        /// </summary>
        private void SearchMarginPayCrip(string _selectedSCripPayItem)
        {
            if (IsLoading)
                return;

            IsLoading = true;

            Pay.StockCode = _selectedSCripPayItem;

            // Flips the search panel, so each pick closes a search panel that was open.
            Pay.IsShowSearch = !Pay.IsShowSearch;

            long level = 0;
            if (Pay.IsExecute)
            {
                level = 2;
            }

            if (Pay.IsExpire)
            {
                level = 1;
            }

            if (Pay.IsProcessing)
            {
                level = 2;
            }

            Pay.UnCheckAllContractMargin();

            Device.BeginInvokeOnMainThread(() =>
            {
                if (level == 0)
                {
                    Pay.ContractItemPays = ContractItems.Where(e => e.Scrip.Equals(Pay.StockCode)).ToList();
                }
                else if (level == 1)
                {
                    Pay.ContractItemPays = ContractItems.Where(e => e.Scrip.Equals(Pay.StockCode) && e.IsExpire)
                        .ToList();
                }
                else
                {
                    Pay.ContractItemPays = ContractItems
                        .Where(e => e.Scrip.Equals(Pay.StockCode) && e.Level == level)
                        .ToList();
                    if (Pay.IsProcessing)
                    {
                        Pay.PayProcess();
                    }
                }
                // The snapshot holds the same list object as ContractItemPays, taken after
                // filtering.
                Pay.ContractItemPaysOld = Pay.ContractItemPays;
            });
            if (IsLoading)
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Async void, so errors are caught here and tracked, since no caller can observe them. It
        /// uses the first balance entry: Cash is its TMCTC, cast to long, minus the tab's pending
        /// total. For example, TMCTC 10,000,000 and TotalpayCash 3,000,000 give Pay.Cash 7,000,000.
        /// A null or empty result leaves Cash unchanged.
        /// </summary>
        private async void GetCashBalance()
        {
            try
            {
                var result = await _reportService.GetClientBalanceDetailsAsync();
                if (result != null && result.Any())
                {
                    var cashBalance = result[0];
                    if (SelectedIndex == 1)
                    {
                        if (Pay != null)
                        {
                            Pay.Cash = (long)cashBalance.TMCTC - Pay.TotalpayCash;
                        }
                    }
                    else if (SelectedIndex == 2)
                    {
                        if (Renew != null)
                        {
                            Renew.Cash = (long)cashBalance.TMCTC - Renew.TotalRenewCash;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Toggles the expire filter and turns execute and processing off, so at most one of these
        /// pay filters is active. Level 1 keeps only contracts with IsExpire set, and level 0
        /// restores the unfiltered or scrip-only list. Unlike ExecutePay, it assigns the lists
        /// synchronously.
        /// </summary>
        private void ExpiresPay()
        {
            if (IsLoading)
                return;

            IsLoading = true;

            long level = 0;
            Pay.IsExpire = !Pay.IsExpire;
            if (Pay.IsExpire)
            {
                level = 1;
            }

            if (Pay.IsExecute)
            {
                Pay.IsExecute = false;
            }

            if (Pay.IsProcessing)
            {
                Pay.IsProcessing = false;
            }


            Pay.UnCheckAllContractMargin();

            // ALL or SYMBOL means no scrip restriction. Otherwise Scrip must equal the chosen
            // stock code.
            if (Pay.StockCode.Equals(AppResources.ALL) || Pay.StockCode.Equals(AppResources.SYMBOL))
            {
                if (level == 0)
                {
                    Pay.ContractItemPays = ContractItems;
                }
                else
                {
                    Pay.ContractItemPays = ContractItems.Where(e => e.IsExpire).ToList();
                }
            }
            else
            {
                if (level == 0)
                {
                    Pay.ContractItemPays = ContractItems.Where(e => e.Scrip.Equals(Pay.StockCode)).ToList();
                }
                else
                {
                    Pay.ContractItemPays =
                        ContractItems.Where(e => e.Scrip.Equals(Pay.StockCode) && e.IsExpire).ToList();
                }
            }

            Pay.ContractItemPaysOld = Pay.ContractItemPays;

            if (IsLoading)
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Toggles the execute filter and turns expire and processing off. When it is on, level 2
        /// keeps contracts whose Level is 2. The list assignment is queued to the main thread.
        /// </summary>
        private void ExecutePay()
        {
            if (IsLoading)
                return;

            IsLoading = true;

            long level = 0;
            Pay.IsExecute = !Pay.IsExecute;
            if (Pay.IsExecute)
            {
                level = 2;
            }

            if (Pay.IsExpire)
            {
                Pay.IsExpire = false;
            }

            if (Pay.IsProcessing)
            {
                Pay.IsProcessing = false;
            }

            Pay.UnCheckAllContractMargin();

            Device.BeginInvokeOnMainThread(() =>
            {
                if (Pay.StockCode.Equals(AppResources.ALL) || Pay.StockCode.Equals(AppResources.SYMBOL))
                {
                    if (level == 0)
                    {
                        Pay.ContractItemPays = ContractItems;
                    }
                    else
                    {
                        Pay.ContractItemPays = ContractItems.Where(e => e.Level == level).ToList();
                    }
                }
                else
                {
                    if (level == 0)
                    {
                        Pay.ContractItemPays = ContractItems.Where(e => e.Scrip.Equals(Pay.StockCode)).ToList();
                    }
                    else
                    {
                        Pay.ContractItemPays = ContractItems
                            .Where(e => e.Scrip.Equals(Pay.StockCode) && e.Level == level)
                            .ToList();
                    }
                }

                Pay.ContractItemPaysOld = Pay.ContractItemPays;
            });


            if (IsLoading)
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Lazily creates the mapper. Amount is copied into PayPending. The listed destination
        /// members are ignored, so they keep their defaults after mapping, and the remaining
        /// members map by matching names.
        /// </summary>
        private IMapper Map()
        {
            if (_mappper == null)
            {
                var config = new MapperConfiguration(cfg =>
                {
                    cfg.CreateMap<MarginContractInfo, ListAllStockBalanceDto>()
                        .ForMember(x => x.PayPending, o => o.MapFrom(source => source.Amount))
                        .ForMember(x => x.IsWarning, source => source.Ignore())
                        .ForMember(x => x.Charge, source => source.Ignore())
                        .ForMember(x => x.TotalPayCashPrv, source => source.Ignore())
                        .ForMember(x => x.IsSell, source => source.Ignore())
                        .ForMember(x => x.BackGroundContract, source => source.Ignore())
                        .ForMember(x => x.IconChoicePay, source => source.Ignore())
                        .ForMember(x => x.IsChoicePay, source => source.Ignore())
                        .ForMember(x => x.IconChoiceRenew, source => source.Ignore())
                        .ForMember(x => x.IsChoiceRenew, source => source.Ignore())
                        .ForMember(x => x.ChargeRenew, source => source.Ignore())
                        .ForMember(x => x.ChargeRenewPrv, source => source.Ignore())
                        .ForMember(x => x.ChargeRenewPrvCal, source => source.Ignore())
                        .ForMember(x => x.NewDateRenew, source => source.Ignore())
                        .ForMember(x => x.NewDateRenewPrv, source => source.Ignore())
                        .ForMember(x => x.NewDateRenewPrvCal, source => source.Ignore())
                        .ForMember(x => x.CashTotalRenew, source => source.Ignore())
                        .ForMember(x => x.HTVRateNew, source => source.Ignore())
                        .ForMember(x => x.StartDate, source => source.Ignore())
                        .ForMember(x => x.StartDate1, source => source.Ignore())
                        .ForMember(x => x.EndDate1, source => source.Ignore())
                        .ForMember(x => x.ContractStatusNew, source => source.Ignore())
                        .ForMember(x => x.DateCountRenew, source => source.Ignore())
                        .ForMember(x => x.ChargeRateNew, source => source.Ignore())
                        .ForMember(x => x.IsExtend, source => source.Ignore())
                        .ForMember(x => x.PrincipalAmount, source => source.Ignore())
                        .ForMember(x => x.StringAmount, source => source.Ignore())
                        .ForMember(x => x.IsExpire, source => source.Ignore())
                        .ForMember(x => x.InputAmount, source => source.Ignore());
                });

                _mappper = config.CreateMapper();
            }

            return _mappper;
        }

        /// <summary>
        /// Does nothing while busy. The three service calls run one after another, and each passes
        /// -1 where it takes an argument. Errors are tracked and IsLoading is still cleared,
        /// because that reset sits after the catch.
        /// </summary>
        private async Task GetListMarginContract()
        {
            try
            {
                if (IsLoading)
                    return;
                IsLoading = true;

                var result = await _marginService.GetListMarginContractAsync(-1);
                var resultRenew = await _marginService.GetMarginContractListForRenewAsync(-1);
                _listSell = await _marginService.GetMarginContractListForSellAsync();

                // When the call returns null, the previous ContractItems are kept. An empty
                // result clears the list.
                if (result != null)
                {
                    var list = new List<ListAllStockBalanceDto>();
                    foreach (var item in result)
                    {
                        var convertData = Map().Map<MarginContractInfo, ListAllStockBalanceDto>(item);
                        list.Add(convertData);
                    }

                    if (list.Any())
                    {
                        ContractItems = list.OrderBy(e => e.Scrip).ToList();
                    }
                    else
                    {
                        ContractItems = new List<ListAllStockBalanceDto>();
                    }
                }

                // After a failed or null first load this still guarantees a non-null list, which
                // the filters and child view models enumerate.
                if (ContractItems == null)
                {
                    ContractItems = new List<ListAllStockBalanceDto>();
                }

                // A null renew result is replaced with an empty list before the renew view model
                // is built.
                if (resultRenew == null)
                {
                    resultRenew = new List<MarginContractRenewInfo>();
                }

                // New child view models are created on every reload. Filter flags, selections and
                // stock codes held by the old instances go away with them.
                Renew = new RenewViewModel(ContractItems, resultRenew, NavigationService, _dialogService, _marginService, _propertyService, _accountService);
                Pay = new PayViewModel(ContractItems, NavigationService, _dialogService, _marginService, _propertyService, _cachedService, _accountService);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            if (IsLoading)
            {
                IsLoading = false;
            }
        }

        private string _sessionNo;

        /// <summary>
        /// Async void. The session token must be read before GetAccountInfo, which sends it.
        /// Contracts load only when none are held yet. A SellMargin parameter opens PlaceOrderPage
        /// as a prefilled sell order when a contract is passed, and in every case it returns early,
        /// skipping the pay, renew and refresh handling below.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            _sessionNo = _propertyService.GetValueAsync<string>("SessionToken");

            // call api lists 
            await GetAccountInfo();

            if (ContractItems == null)
            {
                await GetListMarginContract();
            }

            if (parameters.ContainsKey("SellMargin"))
            {
                if (parameters.ContainsKey("contract"))
                {
                    var contract = parameters["contract"] as ListAllStockBalanceDto;
                    if (contract == null)
                        return;

                    var navigationParameters = new NavigationParameters
                    {
                        {"STOCKCODE", contract.Scrip},
                        {"BUYSELL", "SELL"},
                        {"LendingRatio", contract.HTVRate},
                        {"MarginContractNo", contract.ContractNo},
                        {"QUANTITY", contract.CurrentQuantity}
                    };
                    await NavigationService.NavigateAsync("PlaceOrderPage", navigationParameters);
                }
                return;
            }

            if (parameters.ContainsKey("PayMargin") &&
                parameters.ContainsKey("ContractNo"))
            {
                // Setting SelectedIndex also starts the cash fetch for that tab before the
                // contract is selected.
                SelectedIndex = 1;
                Pay.SelectItemPay(parameters["ContractNo"].ToString());
            }

            if (parameters.ContainsKey("RenewMargin") &&
                parameters.ContainsKey("ContractNo"))
            {
                SelectedIndex = 2;
                Renew.SelectItemPay(parameters["ContractNo"].ToString());
            }

            // refesh after loss session 
            if (parameters.ContainsKey(AppSettings.RefreshPageAfterLostSession))
            {
                // Refreshes the contracts and cash even if they were already loaded above.
                await GetListMarginContract();
                GetCashBalance();
            }
        }

        /// <summary>
        /// A null account info, or a failed call that is tracked instead of thrown, leaves
        /// IsHavingToken false or unchanged.
        /// </summary>
        private async Task GetAccountInfo()
        {
            try
            {
                _accountInfo = await _accountService.CheckAccountInfo(_sessionNo, "");
                IsHavingToken = _accountInfo?.IsRsaTokenTradingPassword ?? false;
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// A null contract is ignored. The contract is flagged IsSell when the sell list has an
        /// entry with the same ContractNo and IsSellAble equal to 1. The flag is only ever set to
        /// true here, never to false.
        /// </summary>
        private async Task NavigationDetailContract(ListAllStockBalanceDto contract)
        {
            if (contract != null)
            {
                if (_isFirst)
                    return;

                _isFirst = true;

                if (_listSell != null && _listSell.Any())
                {
                    var checkExistContract = _listSell.Where(e => e.ContractNo == contract.ContractNo && e.IsSellAble == 1).ToList();
                    if (checkExistContract.Any())
                    {
                        contract.IsSell = true;
                    }
                }

                var navigationParameters = new NavigationParameters()
                {
                    {"contract", contract}
                };

                await NavigationService.NavigateAsync("DetailContractMarginPage", navigationParameters);

                _isFirst = false;
            }
        }

        #region Renew

        public ICommand ExecuteRenewCommand { get; set; }
        public ICommand ExpiresRenewCommand { get; set; }

        /// <summary>
        /// Toggles the renew expire filter and turns execute off, then lets Renew.FilterData
        /// rebuild its own list from those flags.
        /// </summary>
        private void ExpiresRenew()
        {
            if (IsLoading)
                return;

            IsLoading = true;

            Renew.IsExpire = !Renew.IsExpire;

            if (Renew.IsExecute)
            {
                Renew.IsExecute = false;
            }

            Renew.FilterData();

            if (IsLoading)
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Mirror of ExpiresRenew: it toggles execute, turns expire off and asks Renew to refilter.
        /// </summary>
        private void ExecuteRenew()
        {
            if (IsLoading)
                return;

            IsLoading = true;

            Renew.IsExecute = !Renew.IsExecute;
            if (Renew.IsExpire)
            {
                Renew.IsExpire = false;
            }

            Renew.FilterData();
            if (IsLoading)
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Same sequence as PayCash: the busy flag is cleared before reloading, because
        /// GetListMarginContract skips its work while IsLoading is set.
        /// </summary>
        private async Task RenewContract()
        {
            if (IsLoading)
                return;

            IsLoading = true;

            var result = await Renew.RenewContract(_clientCode);

            if (result)
            {
                if (IsLoading)
                {
                    IsLoading = false;
                }

                await GetListMarginContract();
                GetCashBalance();
            }
            else
            {
                if (IsLoading)
                {
                    IsLoading = false;
                }
            }
        }

        #endregion
    }
}
