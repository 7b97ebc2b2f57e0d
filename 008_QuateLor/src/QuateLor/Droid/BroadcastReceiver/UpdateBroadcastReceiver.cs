/*
 * Handles the private update broadcast by calling HandleLastestVersion.OpenAppInStore and then
 * CloseApplication.CloseApp, in that order.
 */
using Android.App;
using Android.Content;
using Android.Net;
using QuateLor.Droid.DependencyServices;

namespace QuateLor.Droid.BroadcastReceiver
{
    [BroadcastReceiver(Enabled = true, Exported = false)]
    [IntentFilter(new[] { "com.fennevo.Update" })]
    public class UpdateBroadcastReceiver : Android.Content.BroadcastReceiver
    {
        // Local notifications from AndroidNotificationManager target this receiver by class. Their
        // title and message extras are not read here.
        public async override void OnReceive(Context context, Intent intent)
        {
            var openApp = new HandleLastestVersion();
            openApp?.OpenAppInStore();
            var closeApp = new CloseApplication();
            closeApp?.CloseApp();
        }
    }
}
