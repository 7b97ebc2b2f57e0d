using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.DependencyServices;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Notification
{
    /// <summary>
    /// Notification settings: the phone's permission for the app to notify (changed in the phone's
    /// app settings) and whether notifications play a sound (kept in secure storage, no value
    /// meaning sound on, as the Android notification channel reads it).
    /// </summary>
    public class SettingNotiPageViewModel : ViewModelBase
    {
        private readonly ISettingsService _settingsService;
        private bool _isSwitchNotification;
        private bool _isSwitchSound;
        private bool _isLoading;

        public SettingNotiPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            _settingsService = DependencyService.Get<ISettingsService>();
            OpenSettingAppCommand = new DelegateCommand(OpenSettingApp);
            OpenSoundAppCommand = new DelegateCommand(async () => await SaveSound());
        }

        public bool IsSwitchNotification
        {
            get => _isSwitchNotification;
            set => SetProperty(ref _isSwitchNotification, value);
        }

        public bool IsSwitchSound
        {
            get => _isSwitchSound;
            set => SetProperty(ref _isSwitchSound, value);
        }

        public DelegateCommand OpenSettingAppCommand { get; }

        public DelegateCommand OpenSoundAppCommand { get; }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            await Load();
        }

        /// <summary>
        /// Back from the phone's settings the permission may have changed.
        /// </summary>
        public override async void OnResume()
        {
            await Load();
        }

        private async Task Load()
        {
            _isLoading = true;
            IsSwitchNotification = _settingsService.GetApplicationPermissionNotifications();
            IsSwitchSound = string.IsNullOrEmpty(await SecureStorage.GetAsync(AccountConstants.IsEnableSound));
            _isLoading = false;
        }

        /// <summary>
        /// Only the phone can grant or withdraw the permission: its app settings open and the
        /// switch keeps showing the phone's answer.
        /// </summary>
        private void OpenSettingApp()
        {
            var permitted = _settingsService.GetApplicationPermissionNotifications();
            if (_isLoading || IsSwitchNotification == permitted)
            {
                return;
            }
            _settingsService.OpenSettings();
            _isLoading = true;
            IsSwitchNotification = permitted;
            _isLoading = false;
        }

        private async Task SaveSound()
        {
            if (_isLoading)
            {
                return;
            }
            if (IsSwitchSound)
            {
                SecureStorage.Remove(AccountConstants.IsEnableSound);
            }
            else
            {
                await SecureStorage.SetAsync(AccountConstants.IsEnableSound, "0");
            }
        }
    }
}
