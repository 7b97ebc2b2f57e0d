/*
 * Shows a list of world indices that refreshes every 60 seconds. GetData both starts the timer and
 * fetches the data, with a flag that drops overlapping calls. Becoming active (IActiveAware)
 * subscribes to a login message that deactivates the view, then fetches. Becoming inactive stops
 * the timer and drops that subscription. On iOS, going to sleep stops the timer and resuming
 * fetches again, which restarts it.
 */
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Infrastructure;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels.Login;
using Prism;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.WorldIndexes
{
    public class WorldIndexesPageViewModel : ViewModelBase, IActiveAware
    {
        #region Properties

        private IList<WorldIndices> _worldIndexes;
        private IInfoService _infoService;
        public IList<WorldIndices> ListWorldIndexes
        {
            get
            {
                return _worldIndexes;
            }
            set
            {
                // The height is derived from the list, so it is re-announced only when the list
                // reference actually changes.
                if (SetProperty(ref _worldIndexes, value))
                {
                    RaisePropertyChanged("ListViewWatchlistHeight");
                }
            }
        }

        public double ListViewWatchlistHeight
        {
            // Each row is 48 units: 5 indices give 240, a null list still reserves 48, and an
            // empty list gives 0.
            get { return _worldIndexes == null ? 48 : _worldIndexes.Count * 48; }
        }

        private Timer _timerIndex;
        private bool _isGettingData;

        private bool _isActive;
        public event EventHandler IsActiveChanged;

        public bool IsActive
        {
            get
            {
                return _isActive;
            }

            set
            {
                // The callback runs only when the value actually changes, so setting the same
                // value twice does nothing.
                SetProperty(ref _isActive, value, IsActiveChange);
            }
        }
        #endregion

        #region Contructor

        public WorldIndexesPageViewModel(INavigationService navigationService, IInfoService infoService) : base(navigationService)
        {
            _infoService = infoService;
            // The timer's callback calls GetData, and GetData is also what starts the timer.
            _timerIndex = new Timer(TimeSpan.FromSeconds(60), async () => await GetData());
        }

        #endregion

        #region Methods

        private async Task GetData()
        {
            // The timer is started on every call path, including one that is then skipped by the
            // busy flag below.
            if (_timerIndex != null && !_timerIndex.Started)
            {
                _timerIndex.Start();
            }

            if (_isGettingData)
            {
                return;
            }

            _isGettingData = true;

            try
            {
                var temp = await _infoService.GetListWorldIndexesAsync();
                // A new collection is made each time, so the setter always sees a new reference
                // and raises both property changes.
                ListWorldIndexes = new ObservableCollection<WorldIndices>(temp);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }

            // Reset after the catch, so a failed fetch does not block later ones.
            _isGettingData = false;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Fetching here also starts the timer, even before the view becomes active.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            await GetData();
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Goes through IsActiveChange, which stops the timer and drops the login subscription.
            IsActive = false;
        }

        public override async void OnResume()
        {
            base.OnResume();

            if (Device.RuntimePlatform == "iOS")
            {
                await GetData();
            }
        }

        public override void OnSleep()
        {
            base.OnSleep();

            if (Device.RuntimePlatform == "iOS" && _timerIndex != null && _timerIndex.Started)
            {
                _timerIndex.Stop();
            }
        }

        private async void IsActiveChange()
        {
            if (!IsActive)
            {
                if (_timerIndex != null && _timerIndex.Started)
                {
                    _timerIndex.Stop();
                }

                MessagingCenter.Unsubscribe<LoginPageViewModel>(this, ParameterConstants.UnSubMessagingCenter);
            }
            else
            {
                // A message from the login view model deactivates this view, which stops the
                // refresh timer.
                MessagingCenter.Subscribe<LoginPageViewModel>(this, ParameterConstants.UnSubMessagingCenter, (login) =>
                {
                    IsActive = false;
                });

                await GetData();
            }
        }
        #endregion

    }
}
