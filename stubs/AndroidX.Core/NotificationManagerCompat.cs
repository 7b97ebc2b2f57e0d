// Stand-in for AndroidX.Core.App.NotificationManagerCompat (Xamarin.AndroidX.Core): whether the user allows this
// app's notifications (this phone's user does).
using Android.Content;

namespace AndroidX.Core.App
{
    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        private NotificationManagerCompat()
        {
        }

        public static NotificationManagerCompat From(Context context)
        {
            return new NotificationManagerCompat();
        }

        public bool AreNotificationsEnabled()
        {
            return true;
        }
    }
}
