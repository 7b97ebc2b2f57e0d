/*
 * Prepares an in-app web page for the current session. On navigation it reads the stored session
 * token and checks the session, unless the cookie kind is ChangePassWordFirst. If the session is
 * alive, it stores session-token and language cookies in App.CookieCollection and then publishes
 * the URL for binding. While the page is shown, each SessionLost message carrying a URL rechecks
 * the session and passes the URL to both a file-download path (matched by file extension) and an
 * external-app launcher (matched by scheme prefix). IsLoading is the shared busy flag: it is set
 * on arrival, cleared by a LoadingWebview message, and also blocks overlapping launches.
 */
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppSettings;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using Prism.Ioc;
using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using PrismApplication = Prism.PrismApplicationBase;
using static QuateLor.Portable.Configurations.AppSettings;

namespace QuateLor.Portable.ViewModels
{
    public class WebViewModel : ViewModelBase
    {
        #region Properties

        private string _urlAccount;
        private bool _isLoading;
        protected IAccountService _accountService;
        protected IPropertyService _propertyService;
        /// <summary>
        /// Extensions from a comma-separated constant; DownlFile tests the URL's ending against
        /// them in order and acts only on the first match.
        /// </summary>
        private readonly string[] _formatFile = TradingConstants.FileFormats.Split(',');
        protected string _token;
        /// <summary>
        /// Blocks a second download prompt while one is queued, open or downloading; it is cleared
        /// inside the main-thread callback, not when DownlFile returns.
        /// </summary>
        private bool _isDownLoadFile;
        private WebCookies _cookieType;
        /// <summary>
        /// Scheme prefixes that OpenApp passes to Launcher.TryOpenAsync, e.g. "mailto:x@y" matches
        /// the second entry.
        /// </summary>
        private readonly string[] _appName = { "tel:", "mailto:", "skype:" };

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                SetProperty(ref _isLoading, value);
            }
        }

        public string UrlAccount
        {
            get
            {
                return _urlAccount;
            }
            set
            {
                SetProperty(ref _urlAccount, value);
            }
        }

        /// <summary>
        /// Set to true without a check for ChangePassWordFirst; otherwise it holds the last
        /// Check_Session result.
        /// </summary>
        public bool IsAliveSession { get; set; }
        #endregion

        #region Constructor

        public WebViewModel(Prism.Navigation.INavigationService navigationService, IPropertyService propertyService, IAccountService accountService) : base(navigationService)
        {
            _accountService = accountService;
            _propertyService = propertyService;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Once the session is found dead, or in change-password mode, the handler unsubscribes so
        /// later messages are ignored, but the URL of the current message is still handled.
        /// </summary>
        private void RegisterCheckSession()
        {
            MessagingCenter.Subscribe<App, string>(this, TradingConstants.SessionLost, async (App session, string url) =>
            {
                try
                {
                    if (_cookieType != WebCookies.ChangePassWordFirst)
                    {
                        IsAliveSession = await _accountService.Check_Session(_token, "");
                    }

                    if (!IsAliveSession || _cookieType == WebCookies.ChangePassWordFirst)
                    {
                        MessagingCenter.Unsubscribe<App, string>(this, TradingConstants.SessionLost);
                    }

                    if (!string.IsNullOrEmpty(url))
                    {
                        // Both handlers run together; each one only acts when the URL matches its
                        // own pattern, so a plain page URL does nothing.
                        await Task.WhenAll(DownlFile(url), OpenApp(url));
                    }
                }
                catch (Exception e)
                {
                    CrashesHelper.TrackError(e);
                }
            });
        }

        private async Task OpenApp(string url)
        {
            try
            {
                foreach (var name in _appName)
                {
                    if (url.StartsWith(name))
                    {
                        // IsLoading is still true from OnNavigatedTo until LoadingWebview arrives,
                        // so a launch before that point is skipped.
                        if (IsLoading)
                        {
                            return;
                        }

                        IsLoading = true;
                        await Launcher.TryOpenAsync(url);
                        IsLoading = false;
                    }
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// BeginInvokeOnMainThread only queues the dialog, so this method returns before the user
        /// answers; break stops after the first matching extension, so only one prompt is shown.
        /// </summary>
        private async Task DownlFile(string url)
        {
            try
            {
                foreach (var format in _formatFile)
                {
                    if (url.EndsWith(format))
                    {
                        if (_isDownLoadFile)
                        {
                            return;
                        }

                        _isDownLoadFile = true;
                        var paraDiaglog = PrismApplication.Current.Container.Resolve<Prism.Services.IPageDialogService>();
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            var check = await paraDiaglog.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111194, "OK", "Cancel");
                            if (check)
                            {
                                IsLoading = true;

                                // A failed download is reported here: the lambda is async void, so
                                // the catch around it never sees its exceptions.
                                try
                                {
                                    using (var client = new HttpClient())
                                    {
                                        var uri = new Uri(url);
                                        // LocalPath excludes the query, so
                                        // ".../docs/report.pdf?x=1" gives "report.pdf".
                                        var fileName = System.IO.Path.GetFileName(uri.LocalPath);
                                        if (!fileName.EndsWith(format))
                                        {
                                            // When the path does not end in the format, the name
                                            // comes from the query instead:
                                            // "...&filename=statement.pdf" gives "statement", and
                                            // the format is then appended. A failed match gives an
                                            // empty Value.
                                            fileName = Regex.Match(url, "&filename=(.*?).pdf")?.Groups[1]?.Value;
                                            if (string.IsNullOrWhiteSpace(fileName))
                                            {
                                                // Both flags are reset here because this return
                                                // skips the resets further down.
                                                IsLoading = false;
                                                _isDownLoadFile = false;
                                                return;
                                            }

                                            fileName += format;
                                        }

                                        var service = DependencyService.Get<IHandleFile>();
                                        // The whole file is read into memory before anything is
                                        // written.
                                        var bytes = await client.GetByteArrayAsync(url);
                                        // An existing file with the same name is deleted before
                                        // Open receives the name and bytes.
                                        var filePathDeie = service.CheckExist(fileName);
                                        if (!string.IsNullOrWhiteSpace(filePathDeie))
                                        {
                                            service.Delete(filePathDeie);
                                        }

                                        service.Open(fileName, bytes);
                                    }
                                }
                                catch (Exception e)
                                {
                                    CrashesHelper.TrackError(e);
                                }

                                IsLoading = false;
                            }
                            // Runs after a cancel, a failed download or a success, so the next
                            // matching URL can prompt again.
                            _isDownLoadFile = false;
                        });
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }
        #endregion
        #region Overrides

        public override void OnNavigatedFrom(Prism.Navigation.INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Stops session rechecks and downloads once the page is left; LoadingWebview stays
            // subscribed until that message arrives.
            MessagingCenter.Unsubscribe<App, string>(this, TradingConstants.SessionLost);
        }
        /// <summary>
        /// Not an override, so callers must invoke it themselves with the cookie kind and target
        /// URL.
        /// </summary>
        public async void OnNavigatedTo(WebCookies cookieType, string url)
        {
            // One-shot handler: the first LoadingWebview message ends the busy state and removes
            // itself.
            MessagingCenter.Subscribe<App>(this, TradingConstants.LoadingWebview, (loading) =>
            {
                IsLoading = false;
                MessagingCenter.Unsubscribe<App>(this, TradingConstants.LoadingWebview);
            });

            IsLoading = true;
            // Resetting to null first makes the later assignment raise a change even when the URL
            // is the same as last time.
            UrlAccount = null;
            _cookieType = cookieType;
            _token = _propertyService.GetValueAsync<string>("SessionToken");

            if (cookieType != WebCookies.ChangePassWordFirst)
            {
                IsAliveSession = await _accountService.Check_Session(_token, "");
            }
            else
            {
                IsAliveSession = true;
            }

            // When the session is dead, UrlAccount stays null and IsLoading stays true until a
            // LoadingWebview message arrives.
            if (IsAliveSession)
            {
                try
                {
                    RegisterCheckSession();

                    AppSettings.KindWebCook = cookieType;
                    // Cookies from earlier visits are cleared before the new pair is built.
                    DependencyService.Get<IClearCookies>().Clear();
                    var domain = new Uri(AppSettings.AccountsCookieUrl).Host;
                    var cookieContainer = new CookieCollection {
                        new Cookie("aspfpt_sessiontoken", _token, "/", domain)
                    };
                    var language = "EN";
                    // A missing or empty stored Language, or "1", selects "VN"; any other value
                    // keeps "EN".
                    if (string.IsNullOrEmpty(_propertyService.GetValueAsync<string>("Language")) || _propertyService.GetValueAsync<string>("Language") == "1")
                    {
                        language = "VN";
                    }
                    cookieContainer.Add(new Cookie("aspfpt_language", language, "/", domain));

                    // The cookies are stored on App before UrlAccount is set, so they are already
                    // in place when the bound page receives the URL.
                    App.CookieCollection = cookieContainer;

                    UrlAccount = url;
                }
                catch (Exception e)
                {
                    CrashesHelper.TrackError(e);
                }
            }
        }
        #endregion
    }
}
