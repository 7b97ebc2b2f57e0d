/*
 * Loads the client's quota change history from the MarPro service, turns each numeric status into
 * translated text, and exposes the rows as a bindable collection with a loading flag. Every
 * arrival on the page reloads the list, including a return from the calendar page that carries a
 * picked date under "FromDate" or "ToDate". Cancelling a row asks for confirmation, calls the
 * cancel endpoint, then reloads on success or shows a mapped error message. A flag makes back taps
 * that arrive while a back navigation is running do nothing.
 */
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.MarPro;
using QuateLor.Portable.ViewModels;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.LimitChange
{
    class LimitChangeHistoryPageViewModel : ViewModelBase
    {
        #region ---Phương thức
        public LimitChangeHistoryPageViewModel(
            INavigationService navigationService,
            IMarProService marProService,
            IPageDialogService pageDialogService,
            ITranslateService translateService) : base(navigationService)
        {
            _marProService = marProService;
            _pageDialogService = pageDialogService;
            _translateService = translateService;

            // Both dates start as today in dd/MM/yyyy form. They are display strings only; the
            // loading call below does not send them to the service.
            var today = DateTime.Today;
            StartDate = today.ToString("dd/MM/yyyy");
            EndDate = today.ToString("dd/MM/yyyy");

            // Starts true so the first back tap is accepted.
            _clickBack = true;
            SelectStartDateCommand = new Command(() => SelectStartDate());
            SelectEndDateCommand = new Command(() => SelectEndDate());
            GoBackCommand = new Command(() => GoBack());
            CancelItemLimitChangeCommand = new DelegateCommand<QuotaChangeHistory>(CancelItemLimitChange);
        }

        /// <summary>
        /// Replaces LimitChangeData with the service rows. A null Table1 or a thrown exception
        /// gives an empty list. A null response leaves the current collection as it is.
        /// </summary>
        private async Task GetDataLimitChangeHistory()
        {
            try
            {
                var response = await _marProService.GetClientMarProQuotaAsync();
                if (response != null)
                {
                    var listHis = response.Table1;
                    if (listHis != null)
                    {
                        foreach (var his in listHis)
                        {
                            // Statuses 0, 1, 2 and 4 get translated text. Any other value, such as
                            // 3, keeps whatever StatusText the row already had.
                            if (his.Status == 0L)
                                his.StatusText = _translateService.Translate("PENDING2");
                            else if (his.Status == 1L)
                                his.StatusText = _translateService.Translate("PERMISSIVE");
                            else if (his.Status == 2L)
                                his.StatusText = _translateService.Translate("CANCELLED");
                            else if (his.Status == 4L)
                                his.StatusText = _translateService.Translate("PENDINGQLRR");
                        }
                        // The collection is replaced rather than filled item by item, so bound
                        // views get a single property change.
                        LimitChangeData = new ObservableCollection<QuotaChangeHistory>(listHis);
                    }
                    else
                        LimitChangeData = new ObservableCollection<QuotaChangeHistory>();
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                LimitChangeData = new ObservableCollection<QuotaChangeHistory>();
            }
        }

        /// <summary>
        /// Being async void, this handler cannot pass failures back to the command, so every
        /// exception is logged here instead.
        /// </summary>
        private async void CancelItemLimitChange(QuotaChangeHistory quotaChangeHistory)
        {
            try
            {
                if (await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, _translateService.Translate("DOYOUDELETELIMITCHANGE"), "OK", "CANCEL"))
                {
                    var response = await _marProService.GetResponseCancelLimitChange(quotaChangeHistory.Id);
                    if (response != null)
                    {
                        // A success is an ErrorCode equal to the double 0.
                        if (response.ErrorCode.Equals(0d))
                        {
                            await _pageDialogService.DisplayAlertAsync(_translateService.Translate("Notification"), _translateService.Translate("DELETELIMITCHANGESUCCESS"), "OK");
                            // GetDataLimitChangeHistory catches its own exceptions, so DataLoading
                            // is always reset to false after the reload.
                            DataLoading = true;
                            await GetDataLimitChangeHistory();
                            DataLoading = false;
                        }
                        else
                        {
                            // The code goes through its string form before being parsed as a long.
                            // For example, -101 becomes "-101" and then -101. A value with a
                            // fraction fails to parse, and the catch below logs it.
                            string errorMessage = await ErrorCodeHelper.GetErrorMessage(long.Parse(response.ErrorCode.ToString()));
                            await _pageDialogService.DisplayAlertAsync(_translateService.Translate("Notification"), errorMessage, "OK");
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }

        private async void SelectStartDate()
        {
            var param = new NavigationParameters();
            // On return, OnNavigatedTo checks only the key name. The integer sent with it is not
            // read in this class.
            param.Add("FromDate", 1);
            await NavigationService.NavigateAsync("CalendarPage", param);
        }

        private async void SelectEndDate()
        {
            var param = new NavigationParameters();
            param.Add("ToDate", 2);
            await NavigationService.NavigateAsync("CalendarPage", param);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // The returned value must be a DateTime. "FromDate" is checked first, so if both keys
            // are present, only StartDate changes.
            if (parameters.ContainsKey("FromDate"))
            {
                DateTime fromDate = (DateTime)parameters["FromDate"];
                StartDate = fromDate.ToString("dd/MM/yyyy");
            }
            else if (parameters.ContainsKey("ToDate"))
            {
                DateTime toDate = (DateTime)parameters["ToDate"];
                EndDate = toDate.ToString("dd/MM/yyyy");
            }

            // Clearing first hides stale rows during the load. It also keeps the list empty if the
            // service returns null.
            LimitChangeData = new ObservableCollection<QuotaChangeHistory>();
            DataLoading = true;
            await GetDataLimitChangeHistory();
            DataLoading = false;
        }

        private async void GoBack()
        {
            // The first tap clears the flag before awaiting. Taps that arrive during the
            // navigation take the else branch and do nothing.
            if (_clickBack)
            {
                _clickBack = false;
                await NavigationService.GoBackAsync();
            }
            else
                return;
            // The flag is restored only after GoBackAsync completes, so back navigation works
            // again if this view model is used later.
            _clickBack = true;
        }
        #endregion
        #region ---Thuộc tính

        #region ---Private

        private readonly IPageDialogService _pageDialogService;
        private readonly QuateLor.Portable.Core.ITranslateService _translateService;

        private string _startDate;
        private string _endDate;

        private ObservableCollection<QuotaChangeHistory> _limitChangeData;
        private IMarProService _marProService;

        private bool _dataLoading;

        private bool _clickBack;

        #endregion

        #region ---Public

        /// <summary>
        /// Holds a dd/MM/yyyy string that is set in the constructor or from a date passed back in
        /// OnNavigatedTo.
        /// </summary>
        public string StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }

        public string EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value);
        }

        public ObservableCollection<QuotaChangeHistory> LimitChangeData
        {
            get => _limitChangeData;
            set => SetProperty(ref _limitChangeData, value);
        }

        /// <summary>
        /// Set to true around each reload so the view can show a busy state.
        /// </summary>
        public bool DataLoading
        {
            get => _dataLoading;
            set => SetProperty(ref _dataLoading, value);
        }

        #endregion

        #region ---Lệnh

        public Command SelectStartDateCommand { get; set; }
        public Command SelectEndDateCommand { get; set; }

        /// <summary>
        /// Takes the tapped QuotaChangeHistory row as its parameter and passes it to
        /// CancelItemLimitChange.
        /// </summary>
        public ICommand CancelItemLimitChangeCommand { get; set; }

        public ICommand GoBackCommand { get; set; }
        #endregion
        #endregion
    }
}
