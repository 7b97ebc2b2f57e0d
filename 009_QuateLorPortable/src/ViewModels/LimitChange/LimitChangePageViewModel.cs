using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.MarPro;

namespace QuateLor.Portable.ViewModels.LimitChange
{
    /// <summary>
    /// Request a new MarPro limit: shows the current limit, takes the new one and the trading
    /// password; its menu opens the request history and the margin pages.
    /// </summary>
    public class LimitChangePageViewModel : ViewModelBase
    {
        private const string EyeClosed = "resource://QuateLor.Portable.Resources.Svg.icon_eye_view_private_blue.svg";
        private const string EyeOpen = "resource://QuateLor.Portable.Resources.Svg.icon_eye_view_blue.svg";

        private readonly IMarProService _marProService;
        private readonly IPageDialogService _dialogService;
        private long _valueTotalMarginLimit;
        private string _valueLimitNew;
        private string _valuePassword;
        private bool _isViewPass = true;
        private bool _isShowMenu;
        private bool _isRegisterMargin;
        private bool _isSending;

        public LimitChangePageViewModel(INavigationService navigationService, IMarProService marProService,
            IPageDialogService dialogService) : base(navigationService)
        {
            _marProService = marProService;
            _dialogService = dialogService;
            ViewPassCommand = new DelegateCommand(() => IsViewPass = !IsViewPass);
            ClickOrderLimitChangeCommand = new DelegateCommand(async () => await RequestNewQuota());
            MenuCommand = new DelegateCommand(() => IsShowMenu = !IsShowMenu);
            NavigationHistoryCommand = new DelegateCommand(async () =>
            {
                IsShowMenu = false;
                await NavigationService.NavigateAsync("LimitChangeHistoryPage");
            });
            MenuMarginCommand = new DelegateCommand<string>(async tab =>
            {
                IsShowMenu = false;
                await NavigationService.NavigateAsync(tab == "1" ? "/MainPage/NavigationPage/MorSecuritiesPage" : "/MainPage/NavigationPage/ManageMarginPage");
            });
        }

        public ICommand ViewPassCommand { get; }
        public ICommand ClickOrderLimitChangeCommand { get; }
        public ICommand MenuCommand { get; }
        public ICommand NavigationHistoryCommand { get; }
        public ICommand MenuMarginCommand { get; }

        public long ValueTotalMarginLimit
        {
            get => _valueTotalMarginLimit;
            set => SetProperty(ref _valueTotalMarginLimit, value);
        }

        public string ValueLimitNew
        {
            get => _valueLimitNew;
            set => SetProperty(ref _valueLimitNew, value);
        }

        public string ValuePassword
        {
            get => _valuePassword;
            set => SetProperty(ref _valuePassword, value);
        }

        /// <summary>True while the password is hidden.</summary>
        public bool IsViewPass
        {
            get => _isViewPass;
            set
            {
                if (SetProperty(ref _isViewPass, value))
                    RaisePropertyChanged(nameof(LinkSvg));
            }
        }

        public string LinkSvg => IsViewPass ? EyeClosed : EyeOpen;

        public bool IsShowMenu
        {
            get => _isShowMenu;
            set => SetProperty(ref _isShowMenu, value);
        }

        /// <summary>The margin pages show in the menu only for a client registered for margin.</summary>
        public bool IsRegisterMargin
        {
            get => _isRegisterMargin;
            set
            {
                if (SetProperty(ref _isRegisterMargin, value))
                    RaisePropertyChanged(nameof(HeightMenu));
            }
        }

        public double HeightMenu => IsRegisterMargin ? 140 : 52;

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsRegisterMargin = await CheckServiceHelper.Check("EzMargin") == CheckServiceHelper.CheckProductRegister.Register;
            await LoadQuota();
        }

        private async Task LoadQuota()
        {
            try
            {
                var quota = await _marProService.GetClientMarProQuotaAsync();
                var current = quota?.Table?.FirstOrDefault();
                if (current != null)
                    ValueTotalMarginLimit = current.Quota;
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        private async Task RequestNewQuota()
        {
            if (_isSending)
                return;
            if (!long.TryParse(ValueLimitNew, out var quota) || quota <= 0)
            {
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.NOTIFY2, AppResources.CLOSE);
                return;
            }
            if (string.IsNullOrEmpty(ValuePassword))
            {
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.PLEASEINPUTTRADINGPASSWORD, AppResources.CLOSE);
                return;
            }
            try
            {
                _isSending = true;
                var result = await _marProService.RequestNewQuotaAsync(quota, ValuePassword);
                string message;
                if (result == null)
                    message = AppResources.THEREWEREANERRORDURINGPROCESSING;
                else if (result.ErrorCode == 0)
                {
                    message = AppResources.REQUESTLIMITCHANGESUCCESS;
                    ValueLimitNew = "";
                    ValuePassword = "";
                }
                else
                    message = await ErrorCodeHelper.GetErrorMessage(result.ErrorCode);
                await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, message, AppResources.CLOSE);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            _isSending = false;
        }
    }
}
