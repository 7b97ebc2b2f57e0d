using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.Database;
using QuateLor.Portable.Services.Notification;
using QuateLor.Portable.Services.UpdateSystem;
using QuateLor.Portable.Services.Version;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Login
{
    /// <summary>
    /// Log-in with client code and password. On success it keeps the session, caches the master
    /// data and opens the main page, or the password change when it is the client's first log-in.
    /// </summary>
    public class LoginPageViewModel : ViewModelBase
    {
        private readonly IPageDialogService _pageDialogService;
        private readonly IAccountService _accountService;
        private readonly IPropertyService _propertyService;
        private readonly IDatabaseService _databaseService;
        private readonly INotificationService _notificationService;
        private readonly ICacheUpdateSystemService _cacheUpdateSystemService;
        private readonly IVersionService _versionService;

        private string _clientCode;
        private string _password;
        private bool _isViewPass = true;
        private bool _rememberLogin;
        private string _language;
        private bool _isShowLogin = true;
        private bool _isRunningActivity;

        /// <summary>True while the log-in page is shown; other pages then hold back their error alerts.</summary>
        public static bool IsAppearingLogin { get; set; }

        public string ClientCode
        {
            get => _clientCode;
            set => SetProperty(ref _clientCode, value);
        }

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        /// <summary>True while the password is hidden.</summary>
        public bool IsViewPass
        {
            get => _isViewPass;
            set => SetProperty(ref _isViewPass, value);
        }

        public bool RememberLogin
        {
            get => _rememberLogin;
            set => SetProperty(ref _rememberLogin, value);
        }

        /// <summary>The language id as text: "1" Vietnamese, "2" English.</summary>
        public string Language
        {
            get => _language;
            set => SetProperty(ref _language, value);
        }

        public bool IsShowLogin
        {
            get => _isShowLogin;
            set => SetProperty(ref _isShowLogin, value);
        }

        public bool IsRunningActivity
        {
            get => _isRunningActivity;
            set => SetProperty(ref _isRunningActivity, value);
        }

        public DelegateCommand LoginCommand { get; }
        public DelegateCommand ViewPassCommand { get; }
        public DelegateCommand CheckRememberLoginCommand { get; }
        public DelegateCommand<string> ChangeLanguageCommand { get; }
        public DelegateCommand ForgotPasswordClickedCommand { get; }
        public DelegateCommand HelpClickedCommand { get; }
        public DelegateCommand RegisterClickedCommand { get; }

        public LoginPageViewModel(INavigationService navigationService, IPageDialogService pageDialogService,
            IAccountService accountService, IPropertyService propertyService, IDatabaseService databaseService,
            INotificationService notificationService, ICacheUpdateSystemService cacheUpdateSystemService,
            IVersionService versionService) : base(navigationService)
        {
            _pageDialogService = pageDialogService;
            _accountService = accountService;
            _propertyService = propertyService;
            _databaseService = databaseService;
            _notificationService = notificationService;
            _cacheUpdateSystemService = cacheUpdateSystemService;
            _versionService = versionService;

            LoginCommand = new DelegateCommand(async () => await Login());
            ViewPassCommand = new DelegateCommand(() => IsViewPass = !IsViewPass);
            CheckRememberLoginCommand = new DelegateCommand(() => RememberLogin = !RememberLogin);
            ChangeLanguageCommand = new DelegateCommand<string>(async language => await ChangeLanguage(language));
            ForgotPasswordClickedCommand = new DelegateCommand(async () => await Launcher.OpenAsync(AppSettings.Server(UrlConstants_Production.ForgotPasswordUrl)));
            HelpClickedCommand = new DelegateCommand(async () => await Launcher.OpenAsync(AppSettings.HelpUrl));
            RegisterClickedCommand = new DelegateCommand(async () => await Launcher.OpenAsync(AppSettings.Server(UrlConstants_Production.RegisterUrl)));
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsAppearingLogin = true;
            // The index pages stop polling when they hear that the log-in page is shown.
            MessagingCenter.Send(this, ParameterConstants.UnSubMessagingCenter);
            Language = (_propertyService.Exists(AccountConstants.Language)
                ? _propertyService.GetValueAsync<int>(AccountConstants.Language)
                : AppSettings.LanguageVI.Id).ToString();
            RememberLogin = _propertyService.Exists("RememberLogin") && _propertyService.GetValueAsync<bool>("RememberLogin");
            if (RememberLogin && _propertyService.Exists(AccountConstants.Clientcode))
            {
                ClientCode = _propertyService.GetValueAsync<string>(AccountConstants.Clientcode);
                Password = await SecureStorage.GetAsync(AccountConstants.Password);
            }

            await CheckVersionHelper.CheckVersion(_versionService, NavigationService);
            var shovel = await _cacheUpdateSystemService.GetCacheShovel();
            await UpdateSystemHelper.DisplayPopupShovel(NavigationService, shovel);
            // Sent back by the gateway's end of the session (App.NavigationLogin): the user is told why.
            if (parameters.ContainsKey(NavigationParameter.IsSessionExpired))
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, await ErrorCodeHelper.GetErrorMessage(-123456), "OK");
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            IsAppearingLogin = false;
        }

        private async Task ChangeLanguage(string language)
        {
            _propertyService.SetValue(AccountConstants.Language, Convert.ToInt32(language));
            await _propertyService.SavePropertiesAsync();
            AppResources.Culture = LanguageHelper.CurrentCulture(language);
            // The page is built with the texts of its language, so it is opened anew.
            await NavigationService.NavigateAsync("/LoginPage");
        }

        private async Task Login()
        {
            if (IsRunningActivity)
                return;
            if (string.IsNullOrWhiteSpace(ClientCode) || string.IsNullOrWhiteSpace(Password))
            {
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111271, "OK");
                return;
            }

            IsRunningActivity = true;
            IsShowLogin = false;
            try
            {
                var clientCode = ClientCode.Trim().ToUpper();
                var accountInfo = await _accountService.LogIn(clientCode, Password);
                if (accountInfo == null)
                {
                    await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.ERRORCONNECT, "OK");
                    return;
                }
                if (accountInfo.ErrorCode != 0)
                {
                    // Maintenance (-888888) shows its notice instead, through the request provider.
                    if (accountInfo.ErrorCode != -888888)
                    {
                        await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, accountInfo.Message, "OK");
                    }
                    return;
                }

                await SecureStorage.SetAsync(AccountConstants.Token, accountInfo.Token ?? "");
                await SecureStorage.SetAsync(AccountConstants.SessionToken, accountInfo.SessionToken ?? "");
                await SecureStorage.SetAsync(AccountConstants.Jwt, accountInfo.Jwt ?? "");
                if (RememberLogin)
                    await SecureStorage.SetAsync(AccountConstants.Password, Password);
                else
                    SecureStorage.Remove(AccountConstants.Password);
                _propertyService.SetValue(AccountConstants.Clientcode, clientCode);
                _propertyService.SetValue("ClientName", accountInfo.ClientName ?? "");
                _propertyService.SetValue(AccountConstants.SessionToken, accountInfo.SessionToken ?? "");
                _propertyService.SetValue("RememberLogin", RememberLogin);
                _propertyService.SetValue(AccountConstants.Language, Convert.ToInt32(Language));
                AccountHelper.Instance().ClearData();
                await _propertyService.SavePropertiesAsync();
                DependencyService.Get<ICredentialsService>()?.SaveDatacheckSession(accountInfo.SessionToken);

                if (accountInfo.IsFirstLogin)
                {
                    await NavigationService.NavigateAsync("/ChangePassFirstPage2");
                    return;
                }

                await _databaseService.UpdateStockInfo();
                await _databaseService.UpdateErrorCode();
                await _databaseService.CachingStockBalance();
                await _notificationService.UpdateDeviceID(App.DeviceIdPlayer);
                CountNotificationHelper.GetInstance().IsFirstLoginApp = false;
                await NavigationService.NavigateAsync("/MainPage/NavigationPage/MainContentPage");
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.ERRORCONNECT, "OK");
            }
            finally
            {
                IsRunningActivity = false;
                IsShowLogin = true;
            }
        }
    }
}
