// Stand-in for Android.Content.BroadcastReceiver (Mono.Android): receives the intents broadcast to it.
namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
