using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.RightExercise;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.RightExercise;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Portable.ViewModels.Custody
{
    /// <summary>
    /// A rights issue (its code and status come from RightExercisePage): what the client holds and may still buy,
    /// registering to buy shares with the trading password, and the way to the right's exercise history.
    /// </summary>
    public class BuyingRequestDetailsPageViewModel : ViewModelBase
    {
        private readonly IRightExerciseService _rightExerciseService;
        private readonly IAccountService _accountService;
        private readonly IPageDialogService _dialogService;
        private readonly IPropertyService _propertyService;
        private string _rightCode;
        private string _rightsStatus;
        private RightExerciseBuy _rightExerciseDetail;
        private RightExerciseOther _cash;
        private string _quantity;
        private string _tradingPassword;
        private bool _isBusy;

        public BuyingRequestDetailsPageViewModel(INavigationService navigationService, IRightExerciseService rightExerciseService,
            IAccountService accountService, IPageDialogService dialogService, IPropertyService propertyService)
            : base(navigationService)
        {
            _rightExerciseService = rightExerciseService;
            _accountService = accountService;
            _dialogService = dialogService;
            _propertyService = propertyService;
            RegisterCommand = new DelegateCommand(async () => await RegisterAsync());
            HistoryCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("RightsExerciseHistoryPage",
                new NavigationParameters { { ParameterConstants.RightsExerciseHistory, RightCode } }));
            BackCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());
        }

        public ICommand RegisterCommand { get; }

        public ICommand HistoryCommand { get; }

        public ICommand BackCommand { get; }

        public string RightCode
        {
            get => _rightCode;
            set => SetProperty(ref _rightCode, value);
        }

        public string RightsStatus
        {
            get => _rightsStatus;
            set => SetProperty(ref _rightsStatus, value);
        }

        public RightExerciseBuy RightExerciseDetail
        {
            get => _rightExerciseDetail;
            set => SetProperty(ref _rightExerciseDetail, value);
        }

        public RightExerciseOther Cash
        {
            get => _cash;
            set => SetProperty(ref _cash, value);
        }

        /// <summary>Shares to buy, as typed.</summary>
        public string Quantity
        {
            get => _quantity;
            set
            {
                SetProperty(ref _quantity, value);
                RaisePropertyChanged(nameof(Amount));
            }
        }

        /// <summary>What the typed quantity costs at the offer price.</summary>
        public long Amount => ParseQuantity() * (long)NumberHelpers.ConvertToDouble(RightExerciseDetail?.Offerprice);

        public string TradingPassword
        {
            get => _tradingPassword;
            set => SetProperty(ref _tradingPassword, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.ContainsKey(ParameterConstants.RightsIssue))
            {
                RightCode = parameters.GetValue<string>(ParameterConstants.RightsIssue);
                RightsStatus = parameters.GetValue<string>(ParameterConstants.RightsStatus);
            }
            await LoadAsync();
        }

        private async Task LoadAsync()
        {
            try
            {
                IsBusy = true;
                var detail = await _rightExerciseService.GetRightExerciseDetail(RightCode);
                RightExerciseDetail = detail?.Table?.FirstOrDefault();
                Cash = detail?.Table1?.FirstOrDefault();
                if (RightExerciseDetail != null)
                {
                    RightsStatus = RightExerciseDetail.Tinhtrangquyen;
                }
                RaisePropertyChanged(nameof(Amount));
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private long ParseQuantity()
        {
            return long.TryParse((Quantity ?? "").Replace(",", "").Trim(), out var quantity) ? quantity : 0;
        }

        /// <summary>Checks the input and the trading password, then registers; the gateway judges the quantity.</summary>
        private async Task RegisterAsync()
        {
            if (IsBusy || RightExerciseDetail == null)
            {
                return;
            }
            var quantity = ParseQuantity();
            if (quantity <= 0)
            {
                await Alert(AppResources.INVALIDQUANTITY);
                return;
            }
            if (string.IsNullOrEmpty(TradingPassword))
            {
                await Alert(AppResources.PLEASEINPUTTRADINGPASSWORD);
                return;
            }
            var money = Amount;
            var question = string.Format(AppResources.CONFIRMREGISTERRIGHT, quantity.ToString("N0", AppSettings.EnglishCultureInfo),
                RightExerciseDetail.Stockcode, RightCode, money.ToString("N0", AppSettings.EnglishCultureInfo));
            if (!await _dialogService.DisplayAlertAsync(AppResources.CONFIRM, question, AppResources.CONFIRM, AppResources.CANCEL))
            {
                return;
            }
            IsBusy = true;
            try
            {
                var clientCode = _propertyService.GetValueAsync<string>(AccountConstants.Clientcode);
                var check = await _accountService.GetDataCheckPasswordTransaction(clientCode, TradingPassword);
                if (check == null || check.ErrorCode != 0)
                {
                    await Alert(string.IsNullOrEmpty(check?.Message) ? await ErrorCodeHelper.GetErrorMessage(check?.ErrorCode ?? -1) : check.Message);
                    return;
                }
                var result = await _rightExerciseService.RightOrder(RightCode, "1", quantity.ToString(), money.ToString(),
                    AppResources.REGISTERTOBUY + " " + RightCode, "0", "0");
                if (result == null)
                {
                    await Alert(AppResources.THEREWEREANERRORDURINGPROCESSING);
                    return;
                }
                if (result.ErrorCode != 0)
                {
                    await Alert(string.IsNullOrEmpty(result.ErrorMessage) ? await ErrorCodeHelper.GetErrorMessage(result.ErrorCode) : result.ErrorMessage);
                    return;
                }
                Quantity = "";
                TradingPassword = "";
                await Alert(AppResources.REGISTERRIGHTSUCCESS);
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
            await LoadAsync();
        }

        private Task Alert(string message)
        {
            return _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, message, AppResources.CLOSE);
        }
    }
}
