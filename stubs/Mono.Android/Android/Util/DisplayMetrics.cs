// Stand-in for Android.Util.DisplayMetrics (Mono.Android): the screen of the phone the device plays, 1080 x 1920
// pixels at density 3 (360 x 640 dp).
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; } = 1080;

        public int HeightPixels { get; } = 1920;

        public float Density { get; } = 3f;
    }
}
