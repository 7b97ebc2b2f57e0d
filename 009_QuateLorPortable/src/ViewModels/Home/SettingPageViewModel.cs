/*
 * Backs the settings screen: language switching, flag images that show the active language, app
 * rating, store update, notification settings and clearing cached data. The active language id is
 * read once in the constructor from the stored "Language" property, falling back to the Vietnamese
 * default, and both flag getters derive their images from it. Changing language saves the new id,
 * resets the page cache and rebuilds the navigation stack so screens are recreated under the new
 * culture. An update check starts from the constructor without being awaited and sets
 * IsvisibleUpdateIcon when it completes.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Database;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;

namespace QuateLor.Portable.ViewModels.Home
{
    public class SettingPageViewModel : ViewModelBase
    {
        #region Command

        public Command ImageUSAClick { get; set; }
        public Command ImgVNClick { get; set; }

        public Command RateAppCommand { get; set; }

        #endregion

        #region Properties

        private string _sourceImageEN;
        public string SourceImageEN
        {
            get
            {
                // The image depends only on _currentLanguageId: id 2 gives the enabled English
                // flag, and any other id gives the plain one.
                if (_currentLanguageId != 2)
                    return "resource://QuateLor.Portable.Resources.Svg.icon_flag_en.svg";
                return "resource://QuateLor.Portable.Resources.Svg.icon_enable_flag_en.svg";
            }
            set { SetProperty(ref _sourceImageEN, value); }
        }

        private string _sourceImageVI;

        public string SourceImageVI
        {
            get
            {
                // Mirrors the English flag: only id 1 selects the enabled Vietnamese flag.
                if (_currentLanguageId != 1)
                    return "resource://QuateLor.Portable.Resources.Svg.icon_flag_vi.svg";
                return "resource://QuateLor.Portable.Resources.Svg.icon_enable_flag_vi.svg";
            }
            set { SetProperty(ref _sourceImageVI, value); }
        }
        public string AppVersion
        {
            get
            {
                return App.AppVersion;
            }
        }
        INavigationService _navigationService;
        private IPropertyService _propertyService;

        public DelegateCommand NotiSettingCommand { get; set; }

        private int _currentLanguageId;

        private readonly IPageDialogService _pageDialogService;

        private IDatabaseService _databaseService;

        public DelegateCommand<string> ChangeLanguageCommand { get; }

        public ICommand ClearDataCommand { get; private set; }

        public DelegateCommand UpdateAppCommand { get; set; }

        private DependencyServices.ICredentialsService _credentialsService;

        private bool _isvisibleUpdateIcon;

        public bool IsvisibleUpdateIcon
        {
            get => _isvisibleUpdateIcon;
            set => SetProperty(ref _isvisibleUpdateIcon, value);
        }
        #endregion

        #region Contructor


        public SettingPageViewModel(
                     INavigationService navigationService,
                IPropertyService propertyService,
            IPageDialogService pageDialogService,
            IDatabaseService databaseService,
         ICredentialsService credentialsService) : base(navigationService)
        {
            _credentialsService = credentialsService;
            _databaseService = databaseService;
            _pageDialogService = pageDialogService;
            _navigationService = navigationService;
            _propertyService = propertyService;


            // Runs as async void and is not awaited, so the constructor returns before the version
            // result arrives and the update icon flag changes later.
            CheckUpdate();

            ImageUSAClick = new Command(async () => await ChangeLanguageUSA());
            ImgVNClick = new Command(async () => await ChangeLanguageVN());
            RateAppCommand = new Command(RateApp);
            ChangeLanguageCommand = new DelegateCommand<string>(async (language) =>
                {
                    await ChangeLanguage(language);
                });
            // Read only here; ChangeLanguage does not update this field, so the flags show a
            // change only once a new instance reads the saved value.
            if (propertyService.Exists("Language"))
                _currentLanguageId = propertyService.GetValueAsync<int>("Language");
            else
                _currentLanguageId = AppSettings.LanguageVI.Id;
            NotiSettingCommand = new DelegateCommand(NotiSettingClick);
            ClearDataCommand = new DelegateCommand(async () => await ClearData());
            UpdateAppCommand = new DelegateCommand(UpdateApp); 
        }

        private async void UpdateApp()
        {
            await DependencyService.Get<IHandleLastestVersion>().OpenAppInStore();
            // Runs after the store page has been opened; the null-conditional skips closing when
            // no close service is registered.
            DependencyService.Get<ICloseApplication>()?.CloseApp();
        }

        private async void CheckUpdate()
        {
            var isUsingLastestVersion = await DependencyService.Get<IHandleLastestVersion>().IsUsingLatestVersion();
            if (!isUsingLastestVersion)
            {
                IsvisibleUpdateIcon = true;
            }
            else
            {
                IsvisibleUpdateIcon = false;
            }
        }

        private async Task ClearData()
        {
            try
            {
                // Clearing happens only when the user confirms; Cancel returns false and leaves
                // everything as it is. Exceptions from the dialog, cache clearing or navigation
                // are sent to crash tracking instead of surfacing.
                var isComfirm = await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111233, "OK", "Cancel");
                if (isComfirm)
                {
                    _databaseService.ClearCache();
                    // The leading slash makes this an absolute navigation that replaces the stack,
                    // so the user cannot go back into pages built on the cleared data.
                    await _navigationService.NavigateAsync("/LoginPage");
                }

            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }

        }

        #endregion

        #region Command

        private async void NotiSettingClick()
        {
            await _navigationService.NavigateAsync("SettingNotiPage");
        }

        #endregion

        #region Method

        private void RateApp()
        {
            DependencyService.Get<IHandleRateApp>().RateApp();
        }

        private async Task ChangeLanguageUSA()
        {
            await ChangeLanguage("2");
        }
        private async Task ChangeLanguageVN()
        {
            await ChangeLanguage("1");
        }
        private async Task ChangeLanguage(string language)
        {
            // Callers pass "1" for Vietnamese and "2" for English, and the parsed id is what the
            // constructor later reads back. A non-numeric string throws here, before any culture
            // or stored setting changes.
            var languageId = Convert.ToInt16(language);
            CultureInfo.CurrentCulture = LanguageHelper.CurrentCulture(language);
            AppResources.Culture = CultureInfo.CurrentCulture;
            _propertyService.SetValue("Language", languageId);
            await _propertyService.SavePropertiesAsync();
            // A fresh dictionary drops the cached views built under the old culture, so they are
            // recreated with the new resources.
            ContentPageCache.PageDictionary = new System.Collections.Generic.Dictionary<string, Xamarin.Forms.View>();
            // Absolute navigation rebuilds the stack from MainPage down to a new SettingPage, so
            // every page on screen is recreated in the new language.
            await _navigationService.NavigateAsync("/MainPage/NavigationPage/SettingPage");

        }


        #endregion
    }
}
