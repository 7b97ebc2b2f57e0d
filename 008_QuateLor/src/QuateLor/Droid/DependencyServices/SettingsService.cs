/*
 * Exposes the notification settings of the package named by AppSettings.TradingPackageName. It can
 * open that package's system app-details screen and report whether notifications are enabled.
 */
using Android.App;
using Android.Content;
using Android.Net;
using AndroidX.Core.App;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.DependencyServices;
using Uri = Android.Net.Uri;

namespace QuateLor.Droid.DependencyServices
{
    public class SettingsService : ISettingsService
    {
        private Context context = Application.Context;
        private string packageName = AppSettings.TradingPackageName;
        public void OpenSettings()
        {
            Intent intent = new Intent();
            intent.SetAction("android.settings.APPLICATION_DETAILS_SETTINGS");
            // NewTask is required because the application context, not an activity, starts the
            // settings screen.
            intent.AddFlags(ActivityFlags.NewTask);
            Uri uri = Uri.FromParts("package", packageName, null);
            intent.SetData(uri);
            context.StartActivity(intent);
        }

        public bool GetApplicationPermissionNotifications()
        {
            // This reports the app-level notification switch through AndroidX and does not look at
            // individual channels.
            var isPermissions = NotificationManagerCompat.From(context).AreNotificationsEnabled();
            return isPermissions;
        }

        public bool GetApplicationSoundNotifications()
        {
            // Always returns true, without checking any channel or system setting.
            return true;
        }
    }
}
