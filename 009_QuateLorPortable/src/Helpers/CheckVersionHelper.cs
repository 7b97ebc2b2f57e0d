/*
 * Asks the version service for the latest version on the current platform and compares it with the
 * platform-specific IHandleLastestVersion. When the comparison returns false, it sends the
 * UnfocusEntry message and opens UpdateAppPage. The static _isCheckVersion flag keeps overlapping
 * checks from running at once, and IsShowUpdatePopup stops later checks while it stays true.
 * GetVersion retries empty answers and sets IsNotGetVersion when it gives up.
 */
using System;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers.Appcenter;
using Prism.Navigation;
using Xamarin.Forms;
using QuateLor.Portable.Services.Version;

namespace QuateLor.Portable.Helpers
{
    public class CheckVersionHelper
    {
        private static bool _isCheckVersion;
        private static int _numGetVersion;
        public static bool IsNotGetVersion;
        public static bool IsShowUpdatePopup;
        public static async Task CheckVersion(IVersionService versionService, INavigationService navigationService)
        {
            try
            {
                if (_isCheckVersion || IsShowUpdatePopup)
                    return;

                _isCheckVersion = true;
                var version = await GetVersion(versionService);
                // A null, empty or "0" version skips the comparison and leaves the popup flag as
                // it was.
                if (!string.IsNullOrEmpty(version) && version != "0")
                {
                    var handerVersion = DependencyService.Get<IHandleLastestVersion>();
                    var isNewVersion = handerVersion.CompareVersionNumber(version);
                    if (isNewVersion)
                    {
                        IsShowUpdatePopup = false;
                    }
                    else
                    {
                        IsShowUpdatePopup = true;
                        MessagingCenter.Send((App)Application.Current, AppConstants.ParameterConstants.UnfocusEntry);
                        // Navigation is marshalled to the main thread and not awaited, so
                        // CheckVersion can return before the page opens.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            navigationService.NavigateAsync("UpdateAppPage");
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            // Cleared after success and after a caught exception alike, so the next call can check
            // again.
            _isCheckVersion = false;
        }

        private static async Task<string> GetVersion(IVersionService versionService)
        {
            // Device.RuntimePlatform names the platform, for example "Android" or "iOS".
            string version = await versionService.GetVersion(Device.RuntimePlatform);
            if (string.IsNullOrEmpty(version))
            {
                // With the counter starting at 0, this is the first call plus five retries, six
                // requests in all, before giving up; the counter is then reset for the next check.
                if (_numGetVersion == 5)
                {
                    IsNotGetVersion = true;
                    _numGetVersion = 0;
                    return null;
                }
                _numGetVersion++;
                return await GetVersion(versionService);
            }
            IsNotGetVersion = false;
            _numGetVersion = 0;
            return version;
        }
    }
}
