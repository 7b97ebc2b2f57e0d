/*
 * Sends an App Center analytics event named by the given URL, attaching the status code together
 * with the OS version and device model that Xamarin.Essentials reports.
 */
using Microsoft.AppCenter.Analytics;
using Prism.Ioc;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;

namespace QuateLor.Portable.Helpers.Appcenter
{
    public class AnalyticHelper
    {
        /// <summary>
        /// These device values are static, so they are read once when the type is first used and
        /// shared by every call.
        /// </summary>
        static string platform = DeviceInfo.Platform.ToString();
        static string deviceModel = DeviceInfo.Model;
        static string versionOS = DeviceInfo.VersionString;
        static string handleVersion = DependencyService.Get<IHandleLastestVersion>().GetInstalledVersionNumber();

        public static void TrackEvent(string url, string errorCode)
        {
            var _propertyService = App.Current.Container.Resolve<IPropertyService>();
            Dictionary<string, string> analyticDictionary = new Dictionary<string, string>
            {
                { "statuscode", errorCode },
                { "versionOS", versionOS },
                { "deviceModel", deviceModel }
            };
            Analytics.TrackEvent(url, analyticDictionary);
        }
    }
}
