/*
 * Loads the user's cash-transfer orders for a date range and lets the user cancel one of them. The
 * range is held as two "dd/MM/yyyy" strings. They start at today and are set from navigation
 * parameters, either the calendar page's reply or a notification. Each search sends the range with
 * a limit of 100 to the transfer service, maps each result to a display DTO and publishes the
 * list. `IsProcess` stops searches from overlapping, and `_isFirst` is shared by cancel and both
 * calendar navigations so only one of them runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AutoMapper;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.Transfer;
using QuateLor.Portable.ViewModels.Login;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;

namespace QuateLor.Portable.ViewModels.MoneyTransfer
{
    public class HistoryTransfersPageViewModel : ViewModelBase
    {
        string _fromDate;
        string _toDate;
        List<CashTransferInfoDto> _listHisTransfer;
        bool _hasNavigationBar;
        readonly ITransferService _transferService;
        readonly IPropertyService _propertyService;
        readonly ITranslateService _translateService;
        readonly IPageDialogService _pageDialogService;
        bool _isProcess;
        /// <summary>
        /// Maximum number of orders requested per search, fixed at 100 in the constructor.
        /// </summary>
        int _limit;
        string _language;
        /// <summary>
        /// Re-entry guard shared by `DeleteExecute`, `NaviFromExe` and `NaviToExe`; while it is
        /// set, the other two return at once.
        /// </summary>
        bool _isFirst;

        public bool HasNavigationBar
        {
            get => _hasNavigationBar;
            set => SetProperty(ref _hasNavigationBar, value);
        }

        public string FromDate
        {
            get => _fromDate;
            set => SetProperty(ref _fromDate, value);
        }

        public string ToDate
        {
            get => _toDate;
            set => SetProperty(ref _toDate, value);
        }

        public ICommand NaviCalFromCommand { get; set; }
        public ICommand NaviCalToCommand { get; set; }
        public ICommand SearchCommand { get; set; }
        public ICommand BackCommand { get; set; }
        public ICommand DeleteTransferOrderCommand { get; set; }

        public bool IsProcess
        {
            get => _isProcess;
            set => SetProperty(ref _isProcess, value);
        }

        public List<CashTransferInfoDto> ListHisTransfer
        {
            get => _listHisTransfer;
            set => SetProperty(ref _listHisTransfer, value);
        }

        public HistoryTransfersPageViewModel(INavigationService navigationService, ITransferService transferService, IPropertyService propertyService, IPageDialogService pageDialogService, ITranslateService translateService) : base(
            navigationService)
        {
            _propertyService = propertyService;
            _transferService = transferService;
            _translateService = translateService;
            _pageDialogService = pageDialogService;

            _limit = 100;

            HasNavigationBar = false;

            // Both bounds start at the same day, so a search before any date is picked covers only
            // today.
            FromDate = DateTime.Now.ToString("dd/MM/yyyy");
            ToDate = DateTime.Now.ToString("dd/MM/yyyy");
            _language = _propertyService.GetValueAsync<string>("Language");

            NaviCalFromCommand = new DelegateCommand(NaviFromExe);

            NaviCalToCommand = new DelegateCommand(NaviToExe);

            SearchCommand = new DelegateCommand(async () =>
            {
                await SearchCashExe();
            });

            BackCommand = new DelegateCommand(async () =>
            {
                await NavigationService.GoBackAsync();
            });
            // The command parameter is the row the user acted on; a null parameter makes
            // `DeleteExecute` do nothing.
            DeleteTransferOrderCommand = new DelegateCommand<CashTransferInfoDto>(async (e) =>
            {
                await DeleteExecute(e);
            });
        }

        /// <summary>
        /// Asks for confirmation, then cancels the order by its `TransId`. A result of 0 counts as
        /// success, shows a success alert and reloads the list. Any other value is waited on for a
        /// second and then shown as a message from `ErrorCodeHelper`.
        /// </summary>
        async Task DeleteExecute(CashTransferInfoDto cashTransfer)
        {
            if (cashTransfer != null)
            {
                if (_isFirst)
                {
                    return;
                }

                _isFirst = true;
                try
                {
                    if (await _pageDialogService.DisplayAlertAsync(_translateService.Translate("NOTIFICATION"),
                        _translateService.Translate("DOYOUDELETETRANSFERORDER"), "OK", _translateService.Translate("Cancel")))
                    {
                        // `int.Parse` throws on a non-numeric `TransId`; the catch below tracks
                        // that exception, and the guard is still cleared afterwards.
                        long result =
                            await _transferService.CancelTransferOrderAsync(int.Parse(cashTransfer.TransId));

                        if (result == 0L)
                        {
                            await _pageDialogService.DisplayAlertAsync(_translateService.Translate("DELETETRANSFERORDER"),
                                _translateService.Translate("SUCCESS"), "OK");
                            await SearchCashExe();
                        }
                        else
                        {
                            await Task.Delay(TimeSpan.FromSeconds(1));
                            // The error alert is skipped while the login page or another error
                            // dialog is showing, so dialogs do not stack on top of each other.
                            if (!LoginPageViewModel.IsAppearingLogin
                                && !ErrorCodeHelper.IsAppearingDialog)
                            {
                                await _pageDialogService.DisplayAlertAsync(_translateService.Translate("DELETETRANSFERORDER"),
                                    await ErrorCodeHelper.GetErrorMessage(result), "OK");
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    e.TrackError();
                }

                // Cleared after the try/catch so that a thrown exception cannot leave cancel and
                // calendar navigation blocked.
                if (_isFirst)
                {
                    _isFirst = false;
                }
            }

        }

        /// <summary>
        /// Fetches orders for `FromDate`..`ToDate` and replaces `ListHisTransfer`. A null or empty
        /// reply sets an empty list, and a call made while another search runs returns without
        /// doing anything.
        /// </summary>
        async Task SearchCashExe()
        {
            try
            {
                if (IsProcess)
                {
                    return;
                }
                
                IsProcess = true;

                        var cashTransferInfos = await _transferService.GetTransferOrderListAsync(FromDate, ToDate, _limit);

                        if (cashTransferInfos != null && cashTransferInfos.Any())
                        {
                            var cashTransferInfoDtos = new List<CashTransferInfoDto>();
                            var mapperConfig = new MapperConfiguration(cfg =>
                            {
                                // `StringTransStatus` and `IsCancel` are left out of the mapping,
                                // and each DTO is created through its constructor with the
                                // translate and property services rather than by a default
                                // constructor.
                                cfg.CreateMap<CashTransferInfo, CashTransferInfoDto>().ForMember(x => x.StringTransStatus, o => o.Ignore()).ForMember(x => x.IsCancel, o => o.Ignore()).ConstructUsing(a => new CashTransferInfoDto(_translateService,_propertyService));
                            });

                            IMapper iMapper = mapperConfig.CreateMapper();
                            foreach (var cashTransferInfo in cashTransferInfos)
                            {
                                var cashTransferInfoDto = iMapper.Map<CashTransferInfo, CashTransferInfoDto>(cashTransferInfo);
                                cashTransferInfoDtos.Add(cashTransferInfoDto);
                            }

                            if (cashTransferInfoDtos.Any())
                            {
                                ListHisTransfer = cashTransferInfoDtos;
                            }
                        }
                        else
                        {
                            ListHisTransfer = new List<CashTransferInfoDto>();
                        }
            }

            catch (Exception e)
            {
                e.TrackError();
            }

            // Reset after the catch so that a failed fetch does not block every later search.
            if (IsProcess)
            {
                IsProcess = false;
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            App.IsActiveHistoryTransfersPage = false;
        }

        /// <summary>
        /// Handles three entry routes. A notification string is used as-is for both bounds. A
        /// "notiPage" value is read as a tick count, for example 0 ticks gives DateTime's minimum
        /// day, and is formatted the same way. "notificationOpened" only shows the navigation bar
        /// and searches.
        /// </summary>
        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            
            // Only the first matching key is handled, in this order; a parameter set without any
            // of the three keys leaves the dates unchanged here.
            if (parameters.ContainsKey(TradingConstants.NotificationParameter))
            {
                var stringParam = parameters[TradingConstants.NotificationParameter] as string;
                if (stringParam != null)
                {
                    FromDate = ToDate = stringParam;
                    await SearchCashExe();
                }
            }
            else if (parameters.ContainsKey("notiPage"))
            {
                HasNavigationBar = true;
                var stringParam = (string)parameters["notiPage"];
                if (stringParam != null)
                {
                    DateTime date = new DateTime(long.Parse(stringParam));

                    FromDate = ToDate = date.ToString("dd/MM/yyyy");
                    await SearchCashExe();
                }
                else
                {
                    await SearchCashExe();
                }
            }
            else if (parameters.ContainsKey("notificationOpened"))
            {
                HasNavigationBar = true;
                await SearchCashExe();
            }
        }

        /// <summary>
        /// Marks the page active in `App` and applies a date returned from the calendar page under
        /// the same key that was sent. "FromDate" is checked before "ToDate", so only one bound
        /// changes per return. A search runs every time the page appears; if one started in
        /// `OnNavigatingTo` is still running, `IsProcess` makes this one return at once.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            App.IsActiveHistoryTransfersPage = true;
            if (parameters.ContainsKey("FromDate"))
            {
                DateTime dateTime = (DateTime)parameters["FromDate"];
                FromDate = dateTime.ToString("dd/MM/yyyy");
            } 
            else if (parameters.ContainsKey("ToDate"))
            {
                DateTime dateTime = (DateTime)parameters["ToDate"];
                ToDate = dateTime.ToString("dd/MM/yyyy");
            }

            Task.Delay(TimeSpan.FromSeconds(0.4));
            SearchCommand.Execute(null);
        }

        /// <summary>
        /// Opens the calendar page to pick the start date. The chosen date comes back to
        /// `OnNavigatedTo` under the "FromDate" key, and the guard is cleared once `NavigateAsync`
        /// completes.
        /// </summary>
        async void NaviFromExe()
        {
            if (_isFirst)
            {
                return;
            }
            _isFirst = true;
            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("FromDate", 1);
            await NavigationService.NavigateAsync("CalendarPage", parameters);
            if (_isFirst)
            {
                _isFirst = false;
            }
        }

        /// <summary>
        /// Same as `NaviFromExe` but for the end date, with the reply arriving under "ToDate".
        /// </summary>
        async void NaviToExe()
        {
            if (_isFirst)
            {
                return;
            }
            _isFirst = true;
            var parameters = new NavigationParameters();
            parameters.Add("ToDate", 2);
            await NavigationService.NavigateAsync("CalendarPage", parameters);
            if (_isFirst)
            {
                _isFirst = false;
            }
        }
    }
}
