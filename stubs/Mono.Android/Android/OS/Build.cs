// Stand-in for Android.OS.Build (Mono.Android): the Android version the app runs on (Android 13, API 33).
namespace Android.OS
{
    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public enum BuildVersionCodes
    {
        O = 26,
        Tiramisu = 33
    }
}
