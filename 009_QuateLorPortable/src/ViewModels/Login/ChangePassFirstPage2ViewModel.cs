/*
 * Handles the first-login password change screen. On arrival it reads the client code, language
 * and session token, then asks the account service whether this is a first login, which decides
 * whether the trading-password fields are shown. Execute checks the entered fields, and CheckPass
 * submits them with the client code, token and language captured on arrival. A success response
 * clears the inputs and runs Logout, which wipes stored session data, resets the device id,
 * returns to the login page and ends the server session. ViewPassCommand toggles six IsViewPass
 * flags, picking one by a string number.
 */
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.Database;
using QuateLor.Portable.Services.Notification;
using Prism.Commands;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Login
{
    public class ChangePassFirstPage2ViewModel : ViewModelBase
    {
        private INavigationService _navigationService;
        private IPageDialogService _pageDialogService;
        private IAccountService _accountService;
        private IPropertyService _propertyService;
        private INotificationService _notificationService;
        private IDatabaseService _databaseService;

        /// <summary>
        /// Chooses the validation path in Execute: true requires all six fields, false only the
        /// three login-password fields. It stays false until OnNavigatedTo sets it.
        /// </summary>
        private bool _isvisibleTradingPassView;
        /// <summary>
        /// Captured in OnNavigatedTo together with _clientCode and reused by CheckPass, so the
        /// change request goes out with the values read on arrival rather than values read again at
        /// submit time.
        /// </summary>
        public string _sessionToken { get; set; }
        public string _clientCode { get; set; }


        /// <summary>
        /// Each IsViewPass flag starts true (see the backing fields below) and is flipped by
        /// ViewPass. The parameter "1" to "5" picks flags 1 to 5, and any other value flips flag 6.
        /// </summary>
        public bool IsViewPass1
        {
            get { return _isviewPass1; }
            set
            {
                SetProperty(ref _isviewPass1, value);
            }
        }

        public bool IsViewPass2
        {
            get { return _isviewPass2; }
            set
            {
                SetProperty(ref _isviewPass2, value);
            }
        }

        public bool IsViewPass3
        {
            get { return _isviewPass3; }
            set
            {
                SetProperty(ref _isviewPass3, value);
            }
        }


        public bool IsViewPass4
        {
            get { return _isviewPass4; }
            set
            {
                SetProperty(ref _isviewPass4, value);
            }
        }

        public bool IsViewPass5
        {
            get { return _isviewPass5; }
            set
            {
                SetProperty(ref _isviewPass5, value);
            }
        }

        public bool IsViewPass6
        {
            get { return _isviewPass6; }
            set
            {
                SetProperty(ref _isviewPass6, value);
            }
        }

        private string _currentLoginPass;
        public string CurrentLoginPass
        {
            get => _currentLoginPass;
            set => SetProperty(ref _currentLoginPass, value);
        }

        private string _newLoginPass;
        public string NewLoginPass
        {
            get => _newLoginPass;
            set => SetProperty(ref _newLoginPass, value);
        }

        private string _currentTradePass;
        public string CurrentTradePass
        {
            get => _currentTradePass;
            set => SetProperty(ref _currentTradePass, value);
        }

        private string _newTradePass;
        public string NewTradePass
        {
            get => _newTradePass;
            set => SetProperty(ref _newTradePass, value);
        }

        private string _confrimNewLoginPass;
        public string ConfirmNewLoginPass
        {
            get => _confrimNewLoginPass;
            set => SetProperty(ref _confrimNewLoginPass, value);
        }

        private string _confirmNewtradePass;
        public string ConfirmNewTradePass
        {
            get => _confirmNewtradePass;
            set => SetProperty(ref _confirmNewtradePass, value);
        }

        public bool IsvisibleTradingPassView
        {
            get => _isvisibleTradingPassView;
            set => SetProperty(ref _isvisibleTradingPassView, value);
        }

        private bool _isAllowExitPage = true;

        public bool IsAllowExitPage
        {
            get => _isAllowExitPage;
            set => SetProperty(ref _isAllowExitPage, value);
        }

        /// <summary>
        /// Set in OnNavigatedTo to "vi-VN" or "en-US" and sent with the password change request.
        /// </summary>
        private string _currentLanguage;
        public string CurrentLanguage
        {
            get => _currentLanguage;
            set => SetProperty(ref _currentLanguage, value);
        }

        public DelegateCommand ClosePageCommand { get; set; }

        public DelegateCommand<string> ViewPassCommand { get; set; }
        public DelegateCommand ExecuteCommand { get; set; }

        /// <summary>
        /// All six flags start true, so the first ViewPass call for a given field sets that flag to
        /// false.
        /// </summary>
        private bool _isviewPass1 = true;
        private bool _isviewPass2 = true;
        private bool _isviewPass3 = true;
        private bool _isviewPass4 = true;
        private bool _isviewPass5 = true;
        private bool _isviewPass6 = true;
        /// <summary>
        /// ClosePageCommand is wired to Logout, so closing this page ends the session and clears
        /// stored data instead of just going back.
        /// </summary>
        public ChangePassFirstPage2ViewModel(IPageDialogService pageService,
            INavigationService navigationService,
            IAccountService accountService,
            IPropertyService propertyService,
            INotificationService notificationService,
            IDatabaseService databaseService) : base(navigationService)
        {
            _navigationService = navigationService;
            _pageDialogService = pageService;
            _accountService = accountService;
            _propertyService = propertyService;
            _notificationService = notificationService;
            _databaseService = databaseService;

            ClosePageCommand = new DelegateCommand(Logout);
            ViewPassCommand = new DelegateCommand<string>(ViewPass);
            ExecuteCommand = new DelegateCommand(Execute);
        }

        /// <summary>
        /// An async void override, so the navigation caller cannot await it; the trading-field
        /// visibility is set only after CheckLoginFirst returns.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            _clientCode = _propertyService.GetValueAsync<string>("ClientCode");
            // Any language id other than AppSettings.LanguageVI.Id falls to "en-US".
            CurrentLanguage = _propertyService.GetValueAsync<int>("Language") == AppSettings.LanguageVI.Id ? "vi-VN" : "en-US";
            // The token comes from secure storage, not the property service; Logout removes this
            // entry only after it has sent the token to LogOut.
            _sessionToken = await SecureStorage.GetAsync(AccountConstants.SessionToken);
            var response = await _accountService.CheckLoginFirst(_clientCode, _sessionToken, "");

            // A null response, or one that is not a first login, leaves IsvisibleTradingPassView
            // at its current value (false on a new instance), so the trading fields stay hidden.
            if (response != null && response.IsFirstLogin)
            {

                // Trading fields are hidden when RsaToken is 1 or Areason is 0. For example,
                // RsaToken 0 with Areason 2 shows them, while RsaToken 1 hides them whatever
                // Areason is.
                if (response.RsaToken == 1 || response.Areason == 0)
                {
                    IsvisibleTradingPassView = false;
                }
                else
                {
                    IsvisibleTradingPassView = true;
                }

            }

        }
        /// <summary>
        /// Runs all checks before any network call. First every required field must hold
        /// non-whitespace text, then each new password must match its confirmation. The alert for
        /// the first failed check is shown, and CheckPass runs only when every check passes.
        /// </summary>
        private async void Execute()
        {
            if (IsvisibleTradingPassView)
            {
                //da dang trading password
                if (!string.IsNullOrWhiteSpace(CurrentLoginPass) && !string.IsNullOrEmpty(CurrentLoginPass)
                   && !string.IsNullOrWhiteSpace(NewLoginPass) && !string.IsNullOrEmpty(NewLoginPass)
                   && !string.IsNullOrWhiteSpace(ConfirmNewLoginPass) && !string.IsNullOrEmpty(ConfirmNewLoginPass)
                   && !string.IsNullOrWhiteSpace(CurrentTradePass) && !string.IsNullOrEmpty(CurrentTradePass)
                   && !string.IsNullOrWhiteSpace(NewTradePass) && !string.IsNullOrEmpty(NewTradePass)
                   && !string.IsNullOrWhiteSpace(ConfirmNewTradePass) && !string.IsNullOrEmpty(ConfirmNewTradePass))
                {
                    // The login confirmation is checked before the trading one, so when both
                    // mismatch only the _1111269 alert appears. Both comparisons are exact and
                    // case-sensitive.
                    if (ConfirmNewLoginPass == NewLoginPass)
                    {
                        if (ConfirmNewTradePass == NewTradePass)
                        {
                            await CheckPass();
                        }
                        else
                        {
                            await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111272, "OK");
                        }
                    }
                    else
                    {
                        await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111269, "OK");
                    }
                }
                else
                {
                    await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111271, "OK");
                }
            }
            else //chua dang ki trading password
            {
                // With the trading fields hidden, only the three login-password fields are
                // required; the trading properties are not checked on this path.
                if (!string.IsNullOrWhiteSpace(CurrentLoginPass) && !string.IsNullOrEmpty(CurrentLoginPass)
                   && !string.IsNullOrWhiteSpace(NewLoginPass) && !string.IsNullOrEmpty(NewLoginPass)
                   && !string.IsNullOrWhiteSpace(ConfirmNewLoginPass) && !string.IsNullOrEmpty(ConfirmNewLoginPass))
                {
                    if (ConfirmNewLoginPass == NewLoginPass)
                    {
                        await CheckPass();
                    }
                    else
                    {
                        await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111269, "OK");
                    }
                }
                else
                {
                    await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111271, "OK");
                }

            }
        }

        /// <summary>
        /// Sends the current and new login and trading passwords in one request. The trading values
        /// are sent as the properties currently hold them, including on the login-only path.
        /// </summary>
        public async Task CheckPass()
        {
            var result = await _accountService.ChangePasswordFirst(_clientCode, CurrentLoginPass, NewLoginPass, CurrentTradePass, NewTradePass, CurrentLanguage, _sessionToken, "");

            if (result != null)
            {
                // Code -123456 is handled apart from all others: no message is shown, the app
                // returns to login through App.NavigationLogin, and then the Realm cache is
                // cleared through the container-resolved database service.
                if (result.Code == -123456)
                {
                    var myApp = Xamarin.Forms.Application.Current as App;
                    await myApp.NavigationLogin();
                    myApp.Container.Resolve<IDatabaseService>().ClearCacheRealm();
                }
                else
                {
                    // Every other code shows the server's message. Only code 0 then clears the six
                    // inputs and logs out; any other code leaves the entered text in place.
                    await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, result.Message, "OK");
                    if (result.Code == 0)
                    {
                        ResetInputFiels();
                        Logout();
                    }
                }
            }
            else
            {
                // A null result is reported as a connection error, and the inputs are kept.
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.ERRORCONNECT, "OK");
            }
        }

        /// <summary>
        /// A null or unexpected parameter reaches the final branch and flips IsViewPass6.
        /// </summary>
        private void ViewPass(string parameter)
        {
            if (parameter == "1")
            {
                IsViewPass1 = !IsViewPass1;
            }
            else if (parameter == "2")
            {
                IsViewPass2 = !IsViewPass2;
            }
            else if (parameter == "3")
            {
                IsViewPass3 = !IsViewPass3;
            }
            else if (parameter == "4")
            {
                IsViewPass4 = !IsViewPass4;
            }
            else if (parameter == "5")
            {
                IsViewPass5 = !IsViewPass5;
            }
            else
            {
                IsViewPass6 = !IsViewPass6;
            }
        }

        /// <summary>
        /// Sets every input to an empty string rather than null.
        /// </summary>
        private void ResetInputFiels()
        {
            CurrentLoginPass = "";
            NewLoginPass = "";
            ConfirmNewLoginPass = "";
            CurrentTradePass = "";
            NewTradePass = "";
            ConfirmNewTradePass = "";
        }

        /// <summary>
        /// Order matters here. Stored properties are cleared and saved first, then the device id is
        /// reset and the app navigates to login, and only then is the session token read and passed
        /// to LogOut. Removing the token before that call would make GetAsync return no token for
        /// LogOut.
        /// </summary>
        private async void Logout()
        {
            // Removals and the save run on a worker thread through Task.Run and are awaited, so
            // they finish before navigation starts.
            await Task.Run(async () =>
            {
                // Without RememberLogin the stored client code is dropped. With it, the client
                // code is kept and the credentials service's session-check data is deleted
                // instead.
                if (!_propertyService.GetValueAsync<bool>("RememberLogin"))
                {
                    _propertyService.Remove("ClientCode");
                }
                else
                {
                    var credentialsService = DependencyService.Get<ICredentialsService>();
                    credentialsService.DeleteDatacheckSession();
                }
                // The saved password is removed in both cases.
                SecureStorage.Remove(AccountConstants.Password);
                _propertyService.Remove("ClientName");
                _propertyService.Remove("SessionToken");
                _propertyService.Remove("IndexesName");
                _propertyService.Remove(AppSettings.MenuFavorite);
                _propertyService.Remove("TemplateInfoID");
                _propertyService.Remove("TemplateInfoCodeList");
                _propertyService.Remove("TemplateGetInfoName");
                _propertyService.Remove("IndexesName");
                _propertyService.Remove("TemplateInfoName");
                _propertyService.Remove("IsVisibleSellQty4");
                _propertyService.Remove("IsVisibleAverage");
                _propertyService.Remove("IsVisibleBuyQty4");
                _propertyService.Remove("IsVisibleRoom");
                _propertyService.Remove("IsWatchlistDisplayFull");
                // Saves the property store once, after all the removals above.
                await _propertyService.SavePropertiesAsync();

            });
            // Cleared on the shared notification helper instance after the stored data is gone.
            CountNotificationHelper.GetInstance().IsFirstLoginApp = false;
            //Navigate to Login

            await _notificationService.UpdateDeviceID(null);
            NavigationParameters param = new NavigationParameters();
            // The absolute "/LoginPage" path resets the Prism navigation stack, so this page is
            // not kept behind the login page.
            await _navigationService.NavigateAsync("/LoginPage", param);

            var sessionToken = await SecureStorage.GetAsync(AccountConstants.SessionToken);
            await _accountService.LogOut(sessionToken, "");

            // Removed only after LogOut has used the token; the JWT is removed alongside it.
            SecureStorage.Remove(AccountConstants.SessionToken);
            SecureStorage.Remove(AccountConstants.Jwt);
            // The local Realm cache is cleared last, after the server logout call.
            _databaseService.ClearCacheRealm();
        }

    }

}
