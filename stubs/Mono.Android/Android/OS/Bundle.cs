// Stand-in for Android.OS.Bundle (Mono.Android): the saved state handed to OnCreate; a fresh start passes null.
namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }
}
