using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Cache;
using QuateLor.Portable.Services.ConditionalOrder;

namespace QuateLor.Portable.ViewModels.ConditionalOrder
{
    /// <summary>
    /// The EzStoploss page: tab 0 places a stop-loss or take-profit order (side, code, quantity, order price, empty
    /// for a market order, activation price and the last day it may fire), tab 1 is the order book
    /// (StoplossOrderHistoryVM). The "page" parameter picks the tab; calendar picks go to the book's dates.
    /// </summary>
    public class ConditionalOrderPageViewModel : ViewModelBase
    {

        private readonly IConditionalOrderService _conditionalOrderService;
        private readonly ICacheService _cacheService;
        private readonly IPropertyService _propertyService;
        private readonly IPageDialogService _pageDialogService;

        private int _selectedTab;
        private bool _isBuy;
        private bool _isTakeProfit;
        private string _stockCode;
        private string _quantity;
        private string _price;
        private string _activePrice;
        private string _orderTerms;
        private bool _hasRights;
        private bool _isBusy;

        public ConditionalOrderPageViewModel(INavigationService navigationService, IConditionalOrderService conditionalOrderService,
            ICacheService cacheService, IPropertyService propertyService, IPageDialogService pageDialogService) : base(navigationService)
        {
            _conditionalOrderService = conditionalOrderService;
            _cacheService = cacheService;
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;
            StoplossOrderHistoryVM = new StoplossOrderHistoryViewModel(conditionalOrderService, navigationService, pageDialogService);
            OrderTerms = DateTime.Today.ToString("dd/MM/yyyy");
            TabCommand = new DelegateCommand<string>(tab => SelectTab(tab == "1" ? 1 : 0));
            SideCommand = new DelegateCommand<string>(side => IsBuy = side == "BUY");
            TypeCommand = new DelegateCommand<string>(type => IsTakeProfit = type == "TAKEPROFIT");
            SearchStockCommand = new DelegateCommand(async () => await LoadRightsAsync());
            RightDetailCommand = new DelegateCommand(async () =>
                await NavigationService.NavigateAsync("RightDetailPage", new NavigationParameters { { "stock", StockCode?.Trim().ToUpper() } }));
            PlaceCommand = new DelegateCommand(async () => await PlaceAsync());
        }

        public StoplossOrderHistoryViewModel StoplossOrderHistoryVM { get; }

        public ICommand TabCommand { get; }
        public ICommand SideCommand { get; }
        public ICommand TypeCommand { get; }
        public ICommand SearchStockCommand { get; }
        public ICommand RightDetailCommand { get; }
        public ICommand PlaceCommand { get; }

        public int SelectedTab
        {
            get => _selectedTab;
            set => SetProperty(ref _selectedTab, value);
        }

        public bool IsBuy
        {
            get => _isBuy;
            set => SetProperty(ref _isBuy, value, () => RaisePropertyChanged(nameof(SideText)));
        }

        public string SideText => IsBuy ? AppResources.BUY : AppResources.SELL;

        /// <summary>A take-profit order fires when the price reaches the activation price from the other side.</summary>
        public bool IsTakeProfit
        {
            get => _isTakeProfit;
            set => SetProperty(ref _isTakeProfit, value, () => RaisePropertyChanged(nameof(TypeText)));
        }

        public string TypeText => IsTakeProfit ? AppResources.TAKEPROFIT : AppResources.STOPLOSS;

        public string StockCode
        {
            get => _stockCode;
            set => SetProperty(ref _stockCode, value);
        }

        public string Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }

        /// <summary>Order price in thousands of VND; empty for a market order.</summary>
        public string Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }

        /// <summary>Activation price in thousands of VND.</summary>
        public string ActivePrice
        {
            get => _activePrice;
            set => SetProperty(ref _activePrice, value);
        }

        /// <summary>The last day (dd/MM/yyyy) the order may fire.</summary>
        public string OrderTerms
        {
            get => _orderTerms;
            set => SetProperty(ref _orderTerms, value);
        }

        /// <summary>The code has corporate actions in the next three months.</summary>
        public bool HasRights
        {
            get => _hasRights;
            set => SetProperty(ref _hasRights, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            var book = StoplossOrderHistoryVM;
            if (parameters.ContainsKey("FromDate") && parameters["FromDate"] is DateTime from)
            {
                book.FromDate = from.ToString("dd/MM/yyyy");
            }
            else if (parameters.ContainsKey("ToDate") && parameters["ToDate"] is DateTime to)
            {
                book.ToDate = to.ToString("dd/MM/yyyy");
            }
            else if (parameters.ContainsKey("load"))
            {
                book.ModifyCommand();
            }
            else if (parameters.ContainsKey("page"))
            {
                SelectTab(parameters.GetValue<string>("page") == "1" ? 1 : 0);
            }
        }

        private void SelectTab(int tab)
        {
            SelectedTab = tab;
            if (tab == 1)
            {
                StoplossOrderHistoryVM.ModifyCommand();
            }
        }

        private async Task LoadRightsAsync()
        {
            var code = StockCode?.Trim().ToUpper();
            if (string.IsNullOrEmpty(code))
            {
                HasRights = false;
                return;
            }
            StockCode = code;
            var rights = await _conditionalOrderService.GetCorporateActions(code, DateTime.Now.ToString("dd/MM/yyyy"),
                DateTime.Today.AddMonths(3).ToString("dd/MM/yyyy"));
            HasRights = rights != null && rights.Any();
        }

        private async Task PlaceAsync()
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
            if (string.IsNullOrWhiteSpace(ActivePrice))
            {
                await Alert(AppResources.PLEASEINPUTACTIVEPRICE);
                return;
            }
            var activePrice = Vnd(ActivePrice);
            var price = string.IsNullOrWhiteSpace(Price) ? 0 : Vnd(Price);
            if (activePrice <= 0 || price < 0)
            {
                await Alert(AppResources.INVALIDPRICE);
                return;
            }
            var band = (await _cacheService.GetCachePrice(code))?.FirstOrDefault();
            if (band == null)
            {
                await Alert(AppResources.INVALIDSTOCKCODE);
                return;
            }
            var summary = $"{TypeText}: {SideText} {quantity.ToString("N0", AppSettings.EnglishCultureInfo)} {code} - {AppResources.PRICE}: {(price == 0 ? "MP" : Price)}";
            if (!await _pageDialogService.DisplayAlertAsync(AppResources.CONFIRMORDER, summary, AppResources.CONFIRM, AppResources.CANCEL))
            {
                return;
            }
            IsBusy = true;
            try
            {
                // A stop-loss sell (take-profit buy) fires as the price falls to the activation price; the others as it rises.
                var greater = IsBuy != IsTakeProfit ? 1 : 0;
                var clientCode = _propertyService.GetValueAsync<string>(AccountConstants.Clientcode);
                var result = await _conditionalOrderService.PlaceConditionalOrder(IsBuy ? "B" : "S", clientCode, code, band.Exchange, quantity,
                    OrderTerms, price.ToString(CultureInfo.InvariantCulture), activePrice, greater, AppSettings.CashProductType.Value, "", "");
                if (result == 0)
                {
                    await Alert(AppResources.ORDERSUCCESS);
                    Quantity = Price = ActivePrice = "";
                    SelectTab(1);
                }
                else
                {
                    await Alert(await ErrorCodeHelper.GetErrorMessage(result));
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>A price typed in thousands ("93.5") in VND, -1 when it is not a number.</summary>
        private static long Vnd(string thousands)
        {
            return double.TryParse(thousands.Replace(",", ".").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out var value)
                ? (long)Math.Round(value * 1000) : -1;
        }

        private Task Alert(string message)
        {
            return _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, message, AppResources.CLOSE);
        }
    }
}
