// Stand-in for Android.Content.Res.Resources (Mono.Android): the app's resources as seen on this phone's screen.
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal Resources(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
    }
}
