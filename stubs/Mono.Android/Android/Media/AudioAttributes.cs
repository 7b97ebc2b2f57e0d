// Stand-in for Android.Media.AudioAttributes (Mono.Android): how a notification sound is played.
namespace Android.Media
{
    public sealed class AudioAttributes : Java.Lang.Object
    {
    }
}
