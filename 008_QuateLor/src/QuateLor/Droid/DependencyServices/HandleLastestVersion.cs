using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Prism;
using Prism.Ioc;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Services.Version;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// The installed version against the one the broker publishes (the gateway's version check),
    /// and the store page to update from.
    /// </summary>
    public class HandleLastestVersion : IHandleLastestVersion
    {
        public string GetInstalledVersionNumber()
        {
            return AppInfo.VersionString;
        }

        /// <summary>True when the installed version is the given one or newer.</summary>
        public bool CompareVersionNumber(string version)
        {
            if (!Version.TryParse(version, out var published) || !Version.TryParse(GetInstalledVersionNumber(), out var installed))
            {
                return true;
            }
            return installed >= published;
        }

        public async Task<bool> IsUsingLatestVersion()
        {
            var container = PrismApplicationBase.Current?.Container;
            if (container == null)
            {
                return true;
            }
            var version = await container.Resolve<IVersionService>().GetVersion(Device.RuntimePlatform);
            return string.IsNullOrEmpty(version) || version == "0" || CompareVersionNumber(version);
        }

        public Task OpenAppInStore()
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + AppSettings.TradingPackageName));
            intent.AddFlags(ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}
