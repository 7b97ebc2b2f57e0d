// Stand-in for Android.App.Notification (Mono.Android): what one notification shows and opens.
namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        internal string Title { get; set; }

        internal string Text { get; set; }

        internal string ChannelId { get; set; }

        internal PendingIntent ContentIntent { get; set; }
    }
}
