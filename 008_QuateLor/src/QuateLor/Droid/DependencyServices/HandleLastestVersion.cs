using System;
using System.Threading.Tasks;
using QuateLor.Portable;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Services.Version;
using Prism.Ioc;
using Xamarin.Essentials;
using Xamarin.Forms;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// The installed version (the package's versionName) against the one the gateway publishes.
    /// </summary>
    public class HandleLastestVersion : IHandleLastestVersion
    {
        public string GetInstalledVersionNumber()
        {
            return AppInfo.VersionString;
        }

        /// <summary>True when the installed version is the published one or newer.</summary>
        public bool CompareVersionNumber(string version)
        {
            return !Version.TryParse(version, out var published)
                || !Version.TryParse(GetInstalledVersionNumber(), out var installed)
                || installed >= published;
        }

        public async Task<bool> IsUsingLatestVersion()
        {
            var versionService = (Xamarin.Forms.Application.Current as App).Container.Resolve<IVersionService>();
            return CompareVersionNumber(await versionService.GetVersion(Device.RuntimePlatform));
        }

        public Task OpenAppInStore()
        {
            return Launcher.OpenAsync(TradingConstants.UrlStore);
        }
    }
}
