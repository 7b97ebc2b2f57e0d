using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Cache;
using QuateLor.Portable.Services.Trade;

namespace QuateLor.Portable.ViewModels.Order.ModifyOrder
{
    /// <summary>
    /// One of today's orders ("order" parameter from ModifyOrderPage): its details, a new price (limit orders only)
    /// and quantity to modify it, or cancel it. Goes back with "Modify" or "Cancel" so the list reloads.
    /// </summary>
    public class DetailOrderPageViewModel : ViewModelBase
    {

        private readonly IPropertyService _propertyService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ITradeService _tradeService;
        private readonly ICacheService _cacheService;

        private OrderDetailDto _order;
        private string _rangePrice;
        private string _newPrice;
        private string _newQuantity;
        private bool _isUnEnablePrice;
        private bool _isBusy;

        public DetailOrderPageViewModel(INavigationService navigationService, IPropertyService propertyService,
            IPageDialogService pageDialogService, ITradeService tradeService, ICacheService cacheService) : base(navigationService)
        {
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;
            _tradeService = tradeService;
            _cacheService = cacheService;

            ModifyCommand = new DelegateCommand(async () => await ModifyAsync());
            CancelOrderCommand = new DelegateCommand(async () => await CancelAsync());
            CloseCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());
        }

        public OrderDetailDto Order
        {
            get => _order;
            set => SetProperty(ref _order, value, () => RaisePropertyChanged(nameof(SideText)));
        }

        public string SideText => Order?.BuySellIndicator == "B" ? AppResources.BUY : AppResources.SELL;

        /// <summary>Floor - ceiling of the code, in thousands.</summary>
        public string RangePrice
        {
            get => _rangePrice;
            set => SetProperty(ref _rangePrice, value);
        }

        public string NewPrice
        {
            get => _newPrice;
            set => SetProperty(ref _newPrice, value);
        }

        public string NewQuantity
        {
            get => _newQuantity;
            set => SetProperty(ref _newQuantity, value);
        }

        /// <summary>Only limit orders take a new price.</summary>
        public bool IsUnEnablePrice
        {
            get => _isUnEnablePrice;
            set => SetProperty(ref _isUnEnablePrice, value, () => RaisePropertyChanged(nameof(IsEnablePrice)));
        }

        public bool IsEnablePrice => !IsUnEnablePrice;

        public DelegateCommand ModifyCommand { get; }
        public DelegateCommand CancelOrderCommand { get; }
        public DelegateCommand CloseCommand { get; }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters == null || !(parameters.ContainsKey("order") && parameters["order"] is OrderDetailDto order))
            {
                return;
            }
            Order = order;
            IsUnEnablePrice = order.PriceType != "LO";
            NewPrice = order.PriceType == "LO" ? order.Price : "";
            NewQuantity = order.Quantity;
            try
            {
                var band = (await _cacheService.GetCachePrice(order.StockCode))?.FirstOrDefault();
                if (band != null)
                {
                    RangePrice = $"{(band.FloorPrice / 1000).ToString("0.00", AppSettings.EnglishCultureInfo)} - {(band.CeilPrice / 1000).ToString("0.00", AppSettings.EnglishCultureInfo)}";
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        private async Task ModifyAsync()
        {
            if (_isBusy || Order == null)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(NewQuantity))
            {
                await Alert(AppResources.PLEASEINPUTQUANTITY);
                return;
            }
            if (!long.TryParse(NewQuantity.Replace(",", "").Trim(), out var quantity) || quantity <= 0)
            {
                await Alert(AppResources.INVALIDQUANTITY);
                return;
            }
            long price = 0;
            if (!IsUnEnablePrice)
            {
                if (string.IsNullOrWhiteSpace(NewPrice))
                {
                    await Alert(AppResources.PLEASEINPUTPRICE);
                    return;
                }
                if (!double.TryParse(NewPrice.Replace(",", ".").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out var thousands) || thousands <= 0)
                {
                    await Alert(AppResources.INVALIDPRICE);
                    return;
                }
                price = (long)Math.Round(thousands * 1000);
            }
            var summary = $"{SideText} {quantity.ToString("N0", AppSettings.EnglishCultureInfo)} {Order.StockCode} - {AppResources.PRICE}: {(IsUnEnablePrice ? Order.PriceType : NewPrice)}";
            if (!await _pageDialogService.DisplayAlertAsync(AppResources.MODIFYORDER, summary, AppResources.CONFIRM, AppResources.CANCEL))
            {
                return;
            }
            _isBusy = true;
            try
            {
                var clientCode = _propertyService.GetValueAsync<string>(AccountConstants.Clientcode);
                long.TryParse(Order.Quantity, out var orgQuantity);
                var product = AppSettings.ProductTypes.FirstOrDefault(p => p.Type == Order.ProductTypeEn) ?? AppSettings.CashProductType;
                var result = await _tradeService.ModifyOrder(clientCode, Order.Exchange, long.Parse(Order.TranID),
                    Order.BuySellIndicator == "B" ? "BUY" : "SELL", Order.StockCode, quantity, orgQuantity, price, clientCode,
                    Order.PriceType, Order.MarginContractNo, product.Value, "2", await IpAddressHelper.GetClientIpAddressAsync());
                if (result != 0)
                {
                    await Alert(await ErrorCodeHelper.GetErrorMessage(result));
                    return;
                }
                await Alert(AppResources.MODIFYORDERSUCCESS);
                await NavigationService.GoBackAsync(new NavigationParameters { { "Modify", true } });
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                await Alert(AppResources.THEREWEREANERRORDURINGPROCESSING);
            }
            finally
            {
                _isBusy = false;
            }
        }

        private async Task CancelAsync()
        {
            if (_isBusy || Order == null)
            {
                return;
            }
            if (!await _pageDialogService.DisplayAlertAsync(AppResources.DELETEORDER, AppResources.CANCELORDERQUESTION, AppResources.CONFIRM, AppResources.CANCEL))
            {
                return;
            }
            _isBusy = true;
            try
            {
                var clientCode = _propertyService.GetValueAsync<string>(AccountConstants.Clientcode);
                var result = await _tradeService.CancelOrder(clientCode, "2", long.Parse(Order.TranID));
                if (result != 0)
                {
                    await Alert(result == -1 ? AppResources._1111203 : await ErrorCodeHelper.GetErrorMessage(result));
                    return;
                }
                await Alert(AppResources._1111202);
                await NavigationService.GoBackAsync(new NavigationParameters { { "Cancel", true } });
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                await Alert(AppResources._1111203);
            }
            finally
            {
                _isBusy = false;
            }
        }

        private Task Alert(string message)
        {
            return _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, message, AppResources.CLOSE);
        }
    }
}
