using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Prism;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.Cache;
using QuateLor.Portable.Services.Margin;
using QuateLor.Portable.Services.MarPro;
using QuateLor.Portable.Services.Trade;

namespace QuateLor.Portable.ViewModels.Order
{
    /// <summary>
    /// The PlaceOrders tab: product (cash, margin/mortgage, MarPro), side, code with its price band and best prices,
    /// price type, price, quantity and trading password, sent through the trade service. The parameters STOCKCODE,
    /// BUYSELL, PRICE, QUANTITY, MarginContractNo and LendingRatio (stock detail, asset, margin, available-stock
    /// popup) fill the form.
    /// </summary>
    public class PlaceOrderPageViewModel : ViewModelBase, IActiveAware
    {
        private const string DisplayKey = "IsPlaceOrderDisplayDefault";

        private readonly IPropertyService _propertyService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ITranslateService _translateService;
        private readonly ITradeService _tradeService;
        private readonly ICacheService _cacheService;
        private readonly IInfoService _infoService;
        private readonly IAccountService _accountService;
        private readonly IMarginService _marginService;
        private readonly IMarProService _marProService;

        private CachePriceOrder _band;
        private string _marginContractNo;
        private string _savedPassword;
        private bool _isActive;
        private bool _isBusy;
        private bool _isBuy = true;
        private int _selectedProductIndex;
        private string _stockCode;
        private string _stockName;
        private string _ceiling;
        private string _refPrice;
        private string _floor;
        private StockPrice3 _quote;
        private StockPrice2OrderDTO _priceInfo;
        private List<string> _priceTypes = new List<string> { "LO" };
        private string _priceType = "LO";
        private string _price;
        private string _quantity;
        private string _lendingRate;
        private string _tradingPassword;
        private bool _isHidePassword = true;
        private bool _isSavePassword;
        private bool _isPasswordSaved;
        private bool _isFullDisplay;
        private bool _isPopup;

        public event EventHandler IsActiveChanged;

        public PlaceOrderPageViewModel(INavigationService navigationService, IPropertyService propertyService,
            IPageDialogService pageDialogService, ITranslateService translateService, ITradeService tradeService,
            ICacheService cacheService, IInfoService infoService, IAccountService accountService,
            IMarginService marginService, IMarProService marProService) : base(navigationService)
        {
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;
            _translateService = translateService;
            _tradeService = tradeService;
            _cacheService = cacheService;
            _infoService = infoService;
            _accountService = accountService;
            _marginService = marginService;
            _marProService = marProService;

            ProductTypeNames = AppSettings.ProductTypes.Select(p => _translateService.Translate(p.Type)).ToList();
            SideCommand = new DelegateCommand<string>(side => IsBuy = side != "SELL");
            SearchStockCommand = new DelegateCommand(async () => await LoadStockAsync());
            ChoosePriceCommand = new DelegateCommand<string>(ChoosePrice);
            ViewPassCommand = new DelegateCommand(() => IsHidePassword = !IsHidePassword);
            PlaceOrderCommand = new DelegateCommand(async () => await PlaceOrderAsync());
            AvailableStockCommand = new DelegateCommand(async () =>
                await NavigationService.NavigateAsync("AvailableStockPopupPage", new NavigationParameters { { "STOCKCODE", StockCode ?? "" } }));
            DisplaySettingsCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("PlaceOrderSettingsPopup"));
            ShowPopUpReportCommand = new DelegateCommand(() => IsPopup = !IsPopup);
            MenuOrdersCommand = new DelegateCommand<string>(MenuOrders);
        }

        #region Properties

        public List<string> ProductTypeNames { get; }

        public int SelectedProductIndex
        {
            get => _selectedProductIndex;
            set => SetProperty(ref _selectedProductIndex, value, async () =>
            {
                RaisePropertyChanged(nameof(IsMarginProduct));
                await LoadLendingRateAsync();
            });
        }

        public bool IsMarginProduct => SelectedProductIndex > 0;

        public bool IsBuy
        {
            get => _isBuy;
            set => SetProperty(ref _isBuy, value, () =>
            {
                RaisePropertyChanged(nameof(SideText));
                RaisePropertyChanged(nameof(PlaceOrderText));
            });
        }

        public string SideText => IsBuy ? AppResources.BUY : AppResources.SELL;

        public string PlaceOrderText => AppResources.PLACEORDERS + " " + SideText.ToLower();

        public string StockCode
        {
            get => _stockCode;
            set => SetProperty(ref _stockCode, value);
        }

        public string StockName
        {
            get => _stockName;
            set => SetProperty(ref _stockName, value);
        }

        public string Ceiling
        {
            get => _ceiling;
            set => SetProperty(ref _ceiling, value);
        }

        public string RefPrice
        {
            get => _refPrice;
            set => SetProperty(ref _refPrice, value);
        }

        public string Floor
        {
            get => _floor;
            set => SetProperty(ref _floor, value);
        }

        /// <summary>The code's quote with three price levels each side.</summary>
        public StockPrice3 Quote
        {
            get => _quote;
            set => SetProperty(ref _quote, value);
        }

        /// <summary>Last, best bid and best ask coloured against the band.</summary>
        public StockPrice2OrderDTO PriceInfo
        {
            get => _priceInfo;
            set => SetProperty(ref _priceInfo, value);
        }

        public List<string> PriceTypes
        {
            get => _priceTypes;
            set => SetProperty(ref _priceTypes, value);
        }

        public string PriceType
        {
            get => _priceType;
            set => SetProperty(ref _priceType, value, () => RaisePropertyChanged(nameof(IsLimitOrder)));
        }

        public bool IsLimitOrder => PriceType == "LO";

        /// <summary>In thousands of VND, as the price board shows it.</summary>
        public string Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }

        public string Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }

        public string LendingRate
        {
            get => _lendingRate;
            set => SetProperty(ref _lendingRate, value);
        }

        public string TradingPassword
        {
            get => _tradingPassword;
            set => SetProperty(ref _tradingPassword, value);
        }

        public bool IsHidePassword
        {
            get => _isHidePassword;
            set => SetProperty(ref _isHidePassword, value, () => RaisePropertyChanged(nameof(PasswordIcon)));
        }

        public string PasswordIcon => IsHidePassword
            ? "resource://QuateLor.Portable.Resources.Svg.icon_eye_view_private_blue.svg"
            : "resource://QuateLor.Portable.Resources.Svg.icon_eye_view_blue.svg";

        /// <summary>Remember the trading password for this session once it is validated.</summary>
        public bool IsSavePassword
        {
            get => _isSavePassword;
            set => SetProperty(ref _isSavePassword, value);
        }

        /// <summary>The gateway keeps the trading password for this session: the entry is hidden.</summary>
        public bool IsPasswordSaved
        {
            get => _isPasswordSaved;
            set => SetProperty(ref _isPasswordSaved, value, () => RaisePropertyChanged(nameof(IsPasswordEntryVisible)));
        }

        public bool IsPasswordEntryVisible => !IsPasswordSaved;

        /// <summary>The full layout (with the order book), chosen in PlaceOrderSettingsPopup.</summary>
        public bool IsFullDisplay
        {
            get => _isFullDisplay;
            set => SetProperty(ref _isFullDisplay, value, () => RaisePropertyChanged(nameof(IsCompactDisplay)));
        }

        public bool IsCompactDisplay => !IsFullDisplay;

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public bool IsPopup
        {
            get => _isPopup;
            set => SetProperty(ref _isPopup, value);
        }

        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value, () =>
            {
                if (_isActive)
                {
                    RefreshDisplay();
                }
            });
        }

        public DelegateCommand<string> SideCommand { get; }
        public DelegateCommand SearchStockCommand { get; }
        public DelegateCommand<string> ChoosePriceCommand { get; }
        public DelegateCommand ViewPassCommand { get; }
        public DelegateCommand PlaceOrderCommand { get; }
        public DelegateCommand AvailableStockCommand { get; }
        public DelegateCommand DisplaySettingsCommand { get; }
        public DelegateCommand ShowPopUpReportCommand { get; }
        public DelegateCommand<string> MenuOrdersCommand { get; }

        #endregion

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            RefreshDisplay();
            if (parameters == null)
            {
                return;
            }
            if (parameters.ContainsKey("BUYSELL"))
            {
                IsBuy = parameters["BUYSELL"]?.ToString() != "SELL";
            }
            if (parameters.ContainsKey("AssetPageRequestSellMargin"))
            {
                IsBuy = false;
                SelectedProductIndex = AppSettings.ProductTypes.IndexOf(AppSettings.MarMorProductType);
            }
            if (parameters.ContainsKey("MarginContractNo"))
            {
                _marginContractNo = parameters["MarginContractNo"]?.ToString();
                SelectedProductIndex = AppSettings.ProductTypes.IndexOf(AppSettings.MarMorProductType);
            }
            else if (parameters.ContainsKey("STOCKCODE"))
            {
                _marginContractNo = null;
            }
            if (parameters.ContainsKey("QUANTITY"))
            {
                Quantity = parameters["QUANTITY"]?.ToString();
            }
            if (parameters.ContainsKey("PRICE"))
            {
                PriceType = "LO";
                Price = parameters["PRICE"]?.ToString();
            }
            if (parameters.ContainsKey("STOCKCODE"))
            {
                StockCode = parameters["STOCKCODE"]?.ToString();
                await LoadStockAsync();
            }
            if (parameters.ContainsKey("LendingRatio"))
            {
                LendingRate = parameters["LendingRatio"]?.ToString();
            }
        }

        private void RefreshDisplay()
        {
            IsFullDisplay = _propertyService.GetValueAsync<bool>(DisplayKey);
        }

        /// <summary>Price band, name and exchange from the gateway's cache, the book from the live price.</summary>
        private async Task LoadStockAsync()
        {
            var code = StockCode?.Trim().ToUpper();
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            StockCode = code;
            try
            {
                _band = (await _cacheService.GetCachePrice(code))?.FirstOrDefault();
                if (_band == null)
                {
                    StockName = Ceiling = RefPrice = Floor = "";
                    Quote = null;
                    PriceInfo = null;
                    return;
                }
                StockName = _band.StockDesc;
                Ceiling = Thousands(_band.CeilPrice);
                RefPrice = Thousands(_band.RefPrice);
                Floor = Thousands(_band.FloorPrice);
                var exchange = StockHelper.GetExchange(_band.Exchange);
                PriceTypes = exchange == "HSX" ? new List<string> { "LO", "ATO", "ATC", "MP" }
                    : exchange == "HNX.LISTED" ? new List<string> { "LO", "ATC", "MTL", "MOK", "MAK" }
                    : new List<string> { "LO" };
                if (!PriceTypes.Contains(PriceType))
                {
                    PriceType = "LO";
                }
                Quote = (await _infoService.GetListQuoteMWs(code))?.FirstOrDefault();
                PriceInfo = new StockPrice2OrderDTO(_band.CeilPrice / 1000, _band.FloorPrice / 1000, _band.RefPrice / 1000)
                {
                    MatchPrice = Quote?.MatchPrice,
                    BuyPrice1 = Quote?.BuyPrice1,
                    SellPrice1 = Quote?.SellPrice1
                };
                await LoadLendingRateAsync();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>The lending rate of the code for the margin or MarPro product.</summary>
        private async Task LoadLendingRateAsync()
        {
            if (string.IsNullOrEmpty(StockCode) || !IsMarginProduct)
            {
                LendingRate = "";
                return;
            }
            try
            {
                var rate = AppSettings.ProductTypes[SelectedProductIndex] == AppSettings.MarProProductType
                    ? (await _marProService.GetMarProStockRateAsync(StockCode))?.Rate ?? 0
                    : await _marginService.GetMarginRateByStockAsync(StockCode);
                LendingRate = rate.ToString("0.##", AppSettings.EnglishCultureInfo) + "%";
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        private void ChoosePrice(string price)
        {
            if (string.IsNullOrWhiteSpace(price))
            {
                return;
            }
            PriceType = "LO";
            Price = price;
        }

        private async Task PlaceOrderAsync()
        {
            if (IsBusy)
            {
                return;
            }
            var code = StockCode?.Trim().ToUpper();
            if (string.IsNullOrEmpty(code))
            {
                await Alert(AppResources.PLEASEINPUTSTOCKCODE);
                return;
            }
            if (_band == null || _band.StockCode != code)
            {
                await LoadStockAsync();
                if (_band == null)
                {
                    await Alert(AppResources.INVALIDSTOCKCODE);
                    return;
                }
            }
            if (string.IsNullOrWhiteSpace(Quantity))
            {
                await Alert(AppResources.PLEASEINPUTQUANTITY);
                return;
            }
            if (!long.TryParse(Quantity.Replace(",", "").Trim(), out var quantity) || quantity <= 0)
            {
                await Alert(AppResources.INVALIDQUANTITY);
                return;
            }
            long price = 0;
            if (IsLimitOrder)
            {
                if (string.IsNullOrWhiteSpace(Price))
                {
                    await Alert(AppResources.PLEASEINPUTPRICE);
                    return;
                }
                if (!double.TryParse(Price.Replace(",", ".").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out var thousands) || thousands <= 0)
                {
                    await Alert(AppResources.INVALIDPRICE);
                    return;
                }
                price = (long)Math.Round(thousands * 1000);
            }
            var password = IsPasswordSaved ? _savedPassword : TradingPassword;
            if (string.IsNullOrEmpty(password))
            {
                await Alert(AppResources.PLEASEINPUTTRADINGPASSWORD);
                return;
            }
            var summary = $"{SideText} {quantity.ToString("N0", AppSettings.EnglishCultureInfo)} {code} - {AppResources.PRICE}: {(IsLimitOrder ? Price : PriceType)}";
            if (!await _pageDialogService.DisplayAlertAsync(AppResources.CONFIRMORDER, summary, AppResources.CONFIRM, AppResources.CANCEL))
            {
                return;
            }
            IsBusy = true;
            try
            {
                var clientCode = _propertyService.GetValueAsync<string>(AccountConstants.Clientcode);
                if (!IsPasswordSaved)
                {
                    var check = await _accountService.GetDataCheckPasswordTransaction(clientCode, password);
                    if (check == null || check.ErrorCode != 0)
                    {
                        await Alert(string.IsNullOrEmpty(check?.Message) ? await ErrorCodeHelper.GetErrorMessage(check?.ErrorCode ?? -1) : check.Message);
                        return;
                    }
                    if (IsSavePassword)
                    {
                        await _accountService.UpdateTradingPassOne(_propertyService.GetValueAsync<string>(AccountConstants.SessionToken));
                        _savedPassword = password;
                        IsPasswordSaved = true;
                    }
                }
                var result = await _tradeService.PlaceOrder(clientCode, _band.Exchange, code, quantity, price, PriceType,
                    AppSettings.ProductTypes[SelectedProductIndex].Value, IsBuy ? "BUY" : "SELL", "2", password,
                    _marginContractNo, await IpAddressHelper.GetClientIpAddressAsync());
                if (result != 0)
                {
                    await Alert(await ErrorCodeHelper.GetErrorMessage(result));
                    return;
                }
                Quantity = "";
                TradingPassword = "";
                await LoadStockAsync();
                await Alert(AppResources.ORDERSUCCESS);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                await Alert(AppResources.THEREWEREANERRORDURINGPROCESSING);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private Task Alert(string message)
        {
            return _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, message, AppResources.CLOSE);
        }

        private static string Thousands(double vnd)
        {
            return (vnd / 1000).ToString("0.00", AppSettings.EnglishCultureInfo);
        }

        /// <summary>Keys "1"/"2": today's orders or matches, "3"/"4": order or match history.</summary>
        private async void MenuOrders(string key)
        {
            IsPopup = false;
            var parameters = new NavigationParameters
            {
                { AppSettings.ResourcePage, true },
                { "RequestRemoveOrderPage", true },
                { "page", key == "2" || key == "4" ? 1 : 0 }
            };
            if (key == "1" || key == "2")
            {
                await NavigationService.NavigateAsync("TodayOrdersPage", parameters);
            }
            else if (key == "3" || key == "4")
            {
                await NavigationService.NavigateAsync("OrderHistoryPage", parameters);
            }
        }
    }
}
