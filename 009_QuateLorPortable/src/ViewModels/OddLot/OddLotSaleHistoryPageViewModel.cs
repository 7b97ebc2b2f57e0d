/*
 * Drives a page that lists odd-lot orders between two dates and lets the user cancel one. The date
 * text starts as yesterday and today. The calendar commands open a calendar page, and
 * OnNavigatedTo writes the picked date back and records the result of DateHelper.CheckDateReport
 * against a cutoff set 90 days before construction. A search is blocked while either check has
 * failed; otherwise the service's orders are mapped through a lazily built AutoMapper
 * configuration into OddLotOrderInfos. A successful cancel sets a change flag and refreshes the
 * list, and the flag is handed back when navigating back.
 */
using AutoMapper;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.OddLot;
using QuateLor.Portable.ViewModels.Login;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace QuateLor.Portable.ViewModels.OddLot
{
    public class OddLotSaleHistoryPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Re-entry guard shared by both calendar commands and the cancel dialog, so a second tap
        /// is ignored while one is running.
        /// </summary>
        private bool _isFirst;
        private IOddLotService _oddLotService;
        private ITranslateService _translateService;
        private IPropertyService _propertyService;
        private IPageDialogService _pageDialogService;
        private string _fromDate;
        private string _toDate;
        private List<OddLotOrderInfoDto> _oddLotOrderInfos;
        private bool _isProcess;
        /// <summary>
        /// These start true, so a search with the default dates is allowed before any date has been
        /// picked and checked.
        /// </summary>
        private bool _isCheckFromDateExpired = true;
        private bool _isCheckToDateExpired = true;

        /// <summary>
        /// Built on first use by Map and reused for every later mapping.
        /// </summary>
        private IMapper _mappper;
        /// <summary>
        /// Cutoff fixed once at construction; each date picked later is checked against it.
        /// </summary>
        private DateTime _dayExpired;
        /// <summary>
        /// Becomes true after the first successful cancel and is never reset; BackOddLot passes it
        /// to the previous page.
        /// </summary>
        private bool _isChange;
         

        /// <summary>
        /// Guards GetListOddlotOrder against overlapping runs; it is true while a search is in
        /// progress.
        /// </summary>
        public bool IsProcess
        {
            get
            {
                return _isProcess;
            }
            set
            {
                SetProperty(ref _isProcess, value);
            }
        }

        public ICommand BackCommand { get; set; }
        public ICommand NaviCalFromCommand { get; set; }
        public ICommand NaviCalToCommand { get; set; }
        public ICommand SearchCommand { get; set; }
        public ICommand DeleteOddLotCommand { get; set; }
        /// <summary>
        /// Kept as dd/MM/yyyy text, the same form that is sent to the search service and to the
        /// calendar page.
        /// </summary>
        public string FromDate
        {
            get
            {
                return _fromDate;
            }
            set
            {
                SetProperty(ref _fromDate, value);
            }
        }

        public string ToDate
        {
            get
            {
                return _toDate;
            }
            set
            {
                SetProperty(ref _toDate, value);
            }
        }

        /// <summary>
        /// Each search replaces the whole list rather than changing items in place.
        /// </summary>
        public List<OddLotOrderInfoDto> OddLotOrderInfos
        {
            get
            {
                return _oddLotOrderInfos;
            }
            set
            {
                SetProperty(ref _oddLotOrderInfos, value);
            }
        }
        public OddLotSaleHistoryPageViewModel(
            INavigationService navigationService,
            IOddLotService oddLotService,
            IPropertyService propertyService,
            IPageDialogService pageDialogService,
            ITranslateService translateService) : base(navigationService)
		{
            _translateService = translateService;
            _oddLotService = oddLotService;
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;

            // Uses Now, not Today, so the time of day is kept. Example: constructed at 10:00, the
            // cutoff is 10:00 ninety days earlier.
            _dayExpired = DateTime.Now - TimeSpan.FromDays(90);

            // FromDate defaults to yesterday, computed from midnight-based Today, and ToDate
            // defaults to today; both render as day/month/year.
            FromDate = (DateTime.Today - TimeSpan.FromDays(1)).ToString("dd/MM/yyyy");
            ToDate = DateTime.Now.ToString("dd/MM/yyyy");
			BackCommand = new DelegateCommand(BackOddLot);
            NaviCalFromCommand = new DelegateCommand(() =>
            {
                if (_isFirst) return;
                _isFirst = true;
                NavigationParameters parameters = new NavigationParameters();
                // The FromDate key marks which field is being picked, and OnNavigatedTo later
                // reads a DateTime under the same key; CurrentDate passes the current text.
                parameters.Add("FromDate", 1);
                parameters.Add("CurrentDate", FromDate);
                NavigationService.NavigateAsync("CalendarPage", parameters);
                _isFirst = false;
            });
            NaviCalToCommand = new DelegateCommand(() =>
            {
                if (_isFirst) return;
                _isFirst = true;
                NavigationParameters parameters = new NavigationParameters();
                // Same pattern with the ToDate key, so the returned date lands in ToDate.
                parameters.Add("ToDate", 2);
                parameters.Add("CurrentDate", ToDate);
                NavigationService.NavigateAsync("CalendarPage", parameters);
                _isFirst = false;
            });
            SearchCommand = new DelegateCommand(GetListOddlotOrder);
            DeleteOddLotCommand = new DelegateCommand<OddLotOrderInfoDto>(DeleteOddLotOrder);
		}


        private void BackOddLot()
        {
            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("Change", _isChange);
            NavigationService.GoBackAsync(parameters);
        }

        /// <summary>
        /// Ignores a null order. Only one cancel dialog runs at a time, and the guard is released
        /// on every path, including after an exception.
        /// </summary>
        private async void DeleteOddLotOrder(OddLotOrderInfoDto odd)
        {
            if (odd != null)
            {
                if (_isFirst)
                    return;
                _isFirst = true;
                try
                {
                // The Cancel button returns false, which leaves the order untouched.
                var result = await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.DELETEODDLOT, "OK", "Cancel");
                if (result == true)
                {
                    var clientCode = _propertyService.GetValueAsync<string>("ClientCode");
                    // TranID must parse as a long; a non-numeric value throws here and is logged
                    // below.
                    var errorCode = await _oddLotService.CancelOddlotOrder(clientCode, "", long.Parse(odd.TranID));
                    // Zero is treated as success; any other code is turned into a message by
                    // ErrorCodeHelper.
                    if (errorCode == 0)
                    {
                        await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CANCELODDLOT"), _translateService.Translate("ORDERSUCCESS"), "OK");
                        if (!_isChange)
                            _isChange = true;
                        // Refreshes the list; because it runs as async void, the guard in finally
                        // is released before the refresh completes.
                        GetListOddlotOrder();
                    }
                    else
                    {
                        // Skips the error dialog while an error dialog or the login page is
                        // already showing, so no second popup appears over them.
                        if (!ErrorCodeHelper.IsAppearingDialog && !LoginPageViewModel.IsAppearingLogin)
                        {
                            await _pageDialogService.DisplayAlertAsync(_translateService.Translate("CANCELODDLOT"), await ErrorCodeHelper.GetErrorMessage(errorCode), "OK");
                        }
                    }
                }
                }
                catch (Exception ex)
                {
                    CrashesHelper.TrackError(ex);
                }
                finally
                {
                    _isFirst = false;
                }
            }
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Only one key is handled per navigation, and FromDate is checked first; the value
            // must be a DateTime or the cast throws.
            if (parameters.ContainsKey("FromDate"))
            {
                var date = (DateTime)parameters["FromDate"];
                FromDate = date.ToString("dd/MM/yyyy");
                // The check result, not the date itself, decides whether later searches may run;
                // the text is updated even when the check fails.
                var check = await DateHelper.CheckDateReport(date, _dayExpired, _pageDialogService);
                _isCheckFromDateExpired = check;
            }
            else if (parameters.ContainsKey("ToDate"))
            {
                var date = (DateTime)parameters["ToDate"];
                ToDate = date.ToString("dd/MM/yyyy");
                var check = await DateHelper.CheckDateReport(date, _dayExpired, _pageDialogService);
                _isCheckToDateExpired = check;
            }
        }

        private IMapper Map()
        {
            // The configuration is created once and the mapper cached in _mappper.
            if (_mappper == null)
            {
                var config = new MapperConfiguration(cfg =>
                {
                    // Maps the renamed source fields onto the dto; the four ignored members keep
                    // whatever the parameterless constructor gives them.
                    cfg.CreateMap<OddLotStatusInfoTemplate, OddLotOrderInfoDto>()
                       .ForMember(x => x.TranID, o => o.MapFrom(source => source.TradingID))
                       .ForMember(x => x.OrderID, o => o.MapFrom(source => source.OrderId))
                       .ForMember(x => x.Scrip, o => o.MapFrom(source => source.StockCode))
                       .ForMember(x => x.OrderTypeEN, o => o.MapFrom(source => source.OrderTypeEn))
                       .ForMember(x => x.OrderTypeVI, o => o.MapFrom(source => source.OrderTypeVN))
                       .ForMember(x => x.OrderStatus, o => o.MapFrom(source => source.OrderStatusEN))
                       .ForMember(x => x.RequestTime, o => o.MapFrom(source => source.OrderDatetime))
                       .ForMember(x => x.OrderPlacedBy, o => o.Ignore())
                       .ForMember(x => x.Status, o => o.Ignore())
                       .ForMember(x => x.Type, o => o.Ignore())
                       .ForMember(x => x.IsCancel, o => o.Ignore())
                       .ConstructUsing(a => new OddLotOrderInfoDto());
                });
                _mappper = config.CreateMapper();
            }
            return _mappper;
        }

        private async void GetListOddlotOrder()
        {
            try
            {
                // Returns at once if a search is already running.
                if (IsProcess)
                    return;
                IsProcess = true;
                // Either failed date check blocks the request. The flag is cleared here because
                // this early return skips the reset at the end.
                if (!_isCheckFromDateExpired || !_isCheckToDateExpired)
                {
                    await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHECKDATEREPORT, "OK");
                    IsProcess = false;
                    return;
                }
                var oddLotOrders = await _oddLotService.GetListOddlotOrder(FromDate, ToDate);
                // A null or an empty result both yield an empty list, which clears the previous
                // rows.
                if (oddLotOrders != null && oddLotOrders.Any())
                {
                    var oddLotOrderInfos = new List<OddLotOrderInfoDto>();
                    foreach (OddLotStatusInfoTemplate odd in oddLotOrders)
                    {
                        OddLotOrderInfoDto dto = Map().Map<OddLotStatusInfoTemplate, OddLotOrderInfoDto>(odd);
                        oddLotOrderInfos.Add(dto);
                    }
                    OddLotOrderInfos = oddLotOrderInfos;
                }
                else
                {
                    OddLotOrderInfos = new List<OddLotOrderInfoDto>();
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            // Reached after a successful search or a tracked exception, so the guard is released
            // on both of these paths.
            if (IsProcess)
                IsProcess = false;
        }
	}
}
