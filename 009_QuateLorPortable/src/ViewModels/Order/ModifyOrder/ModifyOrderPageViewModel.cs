/*
 * Keeps a bound list of orders for a modify-orders page and routes the user onward from it. Order
 * records come from the report service and are turned into DTOs by a lazily built, cached
 * AutoMapper setup. The exchange is then normalized and the product type translated. The list is
 * reloaded by the refresh command, when the page becomes active, on iOS resume, and on return with
 * a Cancel or Modify parameter. Other commands open an order's detail page, toggle a report popup,
 * or jump to today's orders or order history with a starting tab. Flags make repeated detail taps
 * and overlapping refresh-command runs return early.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Report;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Order.ModifyOrder
{
    public class ModifyOrderPageViewModel : ViewModelBase, Prism.IActiveAware
    {
        IPropertyService _propertyService;
        IReportService _reportService;
        IPageDialogService _pageDialogService;
        private ITranslateService _translateService;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// True while a tapped order is being handled, so further taps return early until the alert
        /// or navigation finishes.
        /// </summary>
        bool _isNavigationDetail;
        bool _isRefresh;
        private List<OrderDetailDto> _orders;
        string _language;
        private bool _isActive;
        private bool _isPopup;
        /// <summary>
        /// True only while RefreshOrders runs; this is separate from IsRefresh, which belongs to
        /// the refresh command.
        /// </summary>
        private bool _isLoadDataModify;
        public bool IsLoadDataModify
        {
            get { return _isLoadDataModify; }
            set
            {
                SetProperty(ref _isLoadDataModify, value);
            }
        }
        public event EventHandler IsActiveChanged;
        public List<OrderDetailDto> Orders
        {
            get
            {
                return _orders;
            }
            set
            {
                SetProperty(ref _orders, value);
            }
        }
        public bool IsActive
        {
            get => _isActive;
            // SetProperty calls IsActiveChange only when the value actually changes, so setting
            // the same value twice does not reload.
            set => SetProperty(ref _isActive, value, IsActiveChange);
        }
        /// <summary>
        /// Only iOS reloads on resume; other platforms keep the current list.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();
            if (Device.RuntimePlatform == "iOS")
            {
                await RefreshOrders();
            }
        }
        /// <summary>
        /// Reacts only to activation, waiting one second before reloading; deactivation does
        /// nothing.
        /// </summary>
        private async void IsActiveChange()
        {
            if (IsActive)
            {
                await Task.Delay(1000);
                await RefreshOrders();
            }
        }
        /// <summary>
        /// GetOrders catches its own exceptions, so IsLoadDataModify is reset to false even when
        /// the fetch fails.
        /// </summary>
        private async Task RefreshOrders()
        {
            IsLoadDataModify = true;
            await GetOrders();
            IsLoadDataModify = false;
        }
        public bool IsRefresh
        {
            get { return _isRefresh; }
            set { SetProperty(ref _isRefresh, value); }
        }
        public bool IsPopup
        {
            get { return _isPopup; }
            set { SetProperty(ref _isPopup, value); }
        }
        public ICommand NavigationDetailCommand { get; set; }
        public ICommand GetOrdersCommand { get; set; }
        public DelegateCommand<string> MenuOrdersCommand { get; set; }
        public ICommand ShowPopUpReportCommand { get; set; }
        public ModifyOrderPageViewModel(INavigationService navigationService,
            IPropertyService propertyService,
            IPageDialogService pageDialogService,
            IReportService reportService,
            ITranslateService translateService) : base(navigationService)
        {
            _propertyService = propertyService;
            _reportService = reportService;
            _pageDialogService = pageDialogService;
            _translateService = translateService;
            _navigationService = navigationService;
            _isRefresh = false;

            NavigationDetailCommand = new DelegateCommand<OrderDetailDto>(NaviDetailOrderPage);
            // Returns at once while a previous run is still in progress, so repeated pulls do not
            // start parallel fetches; the flag is cleared afterwards only if it is still set.
            GetOrdersCommand = new DelegateCommand(async () =>
            {
                if (_isRefresh)
                {
                    return;
                }
                IsRefresh = true;
                await GetOrders();
                if (_isRefresh)
                {
                    IsRefresh = false;
                }
            });
            MenuOrdersCommand = new DelegateCommand<string>((key) =>
            {
                MenuOrders(key);
            });
            // Flips IsPopup on each run: false becomes true, true becomes false.
            ShowPopUpReportCommand = new DelegateCommand(() =>
            {
                if (IsPopup)
                {
                    IsPopup = false;
                }
                else
                {
                    IsPopup = true;
                }
            });
        }


        /// <summary>
        /// Null orders are ignored. Cancelled orders show an alert titled with the stock code
        /// instead of opening the detail page.
        /// </summary>
        private async void NaviDetailOrderPage(OrderDetailDto order)
        {
            if (order == null)
            {
                return;
            }
            if(_isNavigationDetail)
            {
                return;
            }
            _isNavigationDetail = true;
            // The status check ignores case against the localized CANCELLED text, so "Cancelled"
            // and "CANCELLED" both match.
            if (order.OrderStatus.ToLower() == AppResources.CANCELLED.ToLower())
            {
                await _pageDialogService.DisplayAlertAsync(order.StockCode, AppResources.STATUS + " " + AppResources.CANCELLED.ToLower(), AppResources.CANCEL);
            }
            else
            {
                var param = new NavigationParameters();
                // The detail page receives the mapped DTO under the key "order".
                param.Add("order", order);
                await NavigationService.NavigateAsync("DetailOrderPage", param);
            }
            _isNavigationDetail = false;
        }
        IMapper _mappper;
        /// <summary>
        /// Builds the mapping configuration on the first call and reuses the mapper afterwards.
        /// Every DTO is created through its constructor that takes the property service. OrderType,
        /// LastTradedTime, OrderStatus and ProductTypeEn are ignored; GetOrders fills ProductTypeEn
        /// after mapping. OrderType_EN is taken from the source OrderType.
        /// </summary>
        private IMapper Map()
        {
            if(_mappper == null)
            {
                MapperConfiguration config = new MapperConfiguration(cfg =>
                {
                    // TextColor is blue only for indicator "B"; any other value, including "S" or
                    // null, gets the sell red.
                    cfg.CreateMap<OrderDetailModel, OrderDetailDto>()
                    .ForMember(x => x.BuySellIndicator, source => source.MapFrom(x => x.BuySellIndicator))
                    .ForMember(x => x.ClientCode, source => source.MapFrom(x => x.ClientCode))
                    .ForMember(x => x.ProductType, source => source.MapFrom(x => x.ProductType))
                    .ForMember(x => x.ErrorCode, source => source.MapFrom(x => x.ErrorCode))
                    .ForMember(x => x.Exchange, source => source.MapFrom(x => x.Exchange))
                    .ForMember(x => x.ExchangeOrderNo, source => source.MapFrom(x => x.ExchangeOrderNo))
                    .ForMember(x => x.OrderDatetime, source => source.MapFrom(x => x.OrderDatetime))
                    .ForMember(x => x.MarketSegment, source => source.MapFrom(x => x.MarketSegment))
                    .ForMember(x => x.OrderSession, source => source.MapFrom(x => x.OrderSession))
                    .ForMember(x => x.OrderStatus_EN, source => source.MapFrom(x => x.OrderStatus_EN))
                    .ForMember(x => x.OrderStatus_VN, source => source.MapFrom(x => x.OrderStatus_VN))
                    .ForMember(x => x.OrderType_EN, source => source.MapFrom(x => x.OrderType))
                    .ForMember(x => x.OrderType_VN, source => source.MapFrom(x => x.OrderType_VN))
                    .ForMember(x => x.ModifyQty, source => source.MapFrom(x => x.ModifyQty))
                    .ForMember(x => x.Price, source => source.MapFrom(x => x.Price))
                    .ForMember(x => x.PriceType, source => source.MapFrom(x => x.PriceType))
                    .ForMember(x => x.TranID, source => source.MapFrom(x => x.TranID))
                    .ForMember(x => x.OrderID, source => source.MapFrom(x => x.OrderID))
                    .ForMember(x => x.TradedQty, source => source.MapFrom(x => x.TradedQty))
                    .ForMember(x => x.TradingAccount, source => source.MapFrom(x => x.TradingAccount))
                    .ForMember(x => x.OrderType, source => source.Ignore())
                    .ForMember(x => x.LastTradedTime, source => source.Ignore())
                    .ForMember(x => x.StockCode, source => source.MapFrom(x => x.StockCode))
                    .ForMember(x => x.Quantity, source => source.MapFrom(x => x.Quantity))
                    .ForMember(x => x.RemainingQty, source => source.MapFrom(x => x.RemainingQty))
                    .ForMember(x => x.MarginContractNo, source => source.MapFrom(x => x.MarginContractNo))
                    .ForMember(x => x.TextColor, source => source.MapFrom(x => x.BuySellIndicator == "B" ? AppSettings.ColorFENNEVOBlue : AppSettings.ColorFENNEVOSellRed))
                    .ForMember(x => x.OrderStatus, source => source.Ignore())
                    .ForMember(x => x.ProductTypeEn, source => source.Ignore())
                    .ConstructUsing(a => new OrderDetailDto(_propertyService));
                });
                _mappper = config.CreateMapper();
            }
            return _mappper;
        }
        /// <summary>
        /// A null or empty result sets an empty list instead of keeping old orders. On an exception
        /// the error is tracked and Orders keeps its previous value.
        /// </summary>
        public async Task GetOrders()
        {
            try
            {
                var data = await _reportService.GetOrderDetailAsync();
                if (data != null && data.Any())
                {
                    var orderDtos = new List<OrderDetailDto>();
                    foreach (var item in data)
                    {
                        // Map() returns the cached mapper, so the configuration is built at most
                        // once per view model.
                        var itemdto = Map().Map<OrderDetailModel, OrderDetailDto>(item);
                        itemdto.Exchange = StockHelper.GetExchange(itemdto.Exchange);
                        // The untranslated product type must be copied into ProductTypeEn before
                        // the next line replaces ProductType with its translation.
                        itemdto.ProductTypeEn = itemdto.ProductType;
                        itemdto.ProductType = _translateService.Translate(itemdto.ProductType);
                        orderDtos.Add(itemdto);
                    }

                    // A new list instance is assigned each time, so SetProperty sees a changed
                    // reference and notifies the view.
                    Orders = orderDtos;
                }
                else
                {
                    Orders = new List<OrderDetailDto>();
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }
        /// <summary>
        /// Reloads when returning from a page that passed "Cancel" or "Modify". If both keys are
        /// present, GetOrders runs twice.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            if(parameters.ContainsKey("Cancel"))
            {
                await GetOrders();
            }
            if(parameters.ContainsKey("Modify"))
            {
                await GetOrders();
            }
        }

        /// <summary>
        /// Closes the popup first, even when the key matches no case.
        /// </summary>
        private async void MenuOrders(string key)
        {
            if (IsPopup)
            {
                IsPopup = false;
            }
            var para = new NavigationParameters();
            // Every target page receives the ResourcePage flag and RequestRemoveModifyPage set to
            // true.
            para.Add(AppSettings.ResourcePage, true);
            para.Add("RequestRemoveModifyPage", true);

            // Keys map as follows: "1" opens TodayOrdersPage on tab 0 and "2" on tab 1; "3" opens
            // OrderHistoryPage on tab 0 and "4" on tab 1. Any other key navigates nowhere.
            switch (key)
            {
                case "1":
                    para.Add("page", 0);
                    await _navigationService.NavigateAsync("TodayOrdersPage", para);
                    break;
                case "2":
                    para.Add("page", 1);
                    await _navigationService.NavigateAsync("TodayOrdersPage", para);
                    break;
                case "3":
                    para.Add("page", 0);
                    await _navigationService.NavigateAsync("OrderHistoryPage", para);
                    break;
                case "4":
                    para.Add("page", 1);
                    await _navigationService.NavigateAsync("OrderHistoryPage", para);
                    break;

                default:
                    break;
            }
        }
    }
}
