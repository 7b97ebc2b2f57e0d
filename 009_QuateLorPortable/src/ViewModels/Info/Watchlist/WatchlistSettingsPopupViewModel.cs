/*
 * Edits two watchlist display preferences, full display and the effect toggle, in memory, and
 * persists them to device preferences only on Save. Save then navigates back and passes the
 * full-display choice as a navigation parameter; going back through GoBackCommand leaves the
 * stored preferences untouched.
 */
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Essentials;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism;
using System;
using QuateLor.Portable.Core;
using QuateLor.Portable.Configurations;

namespace QuateLor.Portable.ViewModels.Info.Watchlist
{
    public class WatchlistSettingsPopupViewModel : ViewModelBase
    {
        public bool IsFullDisplay
        {
            get => _isFullDisplay;
            set => SetProperty(ref _isFullDisplay, value);
        }

        /// <summary>
        /// Read from preferences when the instance is created, defaulting to false, so each opening
        /// of the popup starts from the last saved value.
        /// </summary>
        bool _isFullDisplay = Preferences.Get("IsWatchlistDisplayFull", false);

        public ICommand GoBackCommand
        {
            get;
            set;
        }

        /// <summary>
        /// The only path that writes preferences; the toggle commands change just the bound
        /// properties.
        /// </summary>
        public DelegateCommand SaveCommand
        {
            get;
            set;
        }

        public DelegateCommand<string> FullDisplayCommand
        {
            get;
            set;
        }

        public ICommand TurnOnEffectCommand
        {
            get;
            private set;
        }

        public bool IsTurnOnEffect
        {
            get => _isTurnOnEffect;
            set => SetProperty(ref _isTurnOnEffect, value);
        }

        bool _isTurnOnEffect = Preferences.Get("IsTurnOnEffect", false);

        public WatchlistSettingsPopupViewModel(INavigationService navigationService, IPropertyService propertyService) : base(navigationService)
        {            
            SaveCommand = new DelegateCommand(async () => await Save());

            GoBackCommand = new DelegateCommand(async () => await NavigationService.GoBackAsync());

            FullDisplayCommand = new DelegateCommand<string>((isFull) => {
                // Only "1" turns full display on; null, empty or any other text turns it off.
                IsFullDisplay = string.IsNullOrEmpty(isFull) ? false : isFull.Equals("1");
            });
            TurnOnEffectCommand = new DelegateCommand<string>(async (key) =>
            {
                await TurnOnEffect(key);
            });
        }

        private async Task TurnOnEffect(string key)
        {
            // Keys other than "0" and "1" leave the current setting unchanged.
            if(key == "0")
            {
                IsTurnOnEffect = false;
            }
            else if(key == "1")
            {
                IsTurnOnEffect = true;
            }
            
        }

        async Task Save()
        {
            // Both values are written before navigating back, so the returning page can read fresh
            // preferences as well as the parameter, which carries only IsFullDisplay.
            Preferences.Set("IsTurnOnEffect", IsTurnOnEffect);
            Preferences.Set("IsWatchlistDisplayFull", IsFullDisplay);
            var param = new NavigationParameters
            {
                    { AppConstants.ParameterConstants.ChangeWatchlistSettings, IsFullDisplay },
            };
            await NavigationService.GoBackAsync(param);
        }
    }
}
