// Stand-in for Xamarin.Essentials.DeviceInfo: the phone the device stand-in plays, an Android 13 handset.
namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static string Model => "Pixel 5";

        public static string VersionString => "13";
    }

    public readonly struct DevicePlatform
    {
        private readonly string _name;

        private DevicePlatform(string name)
        {
            _name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public override string ToString()
        {
            return _name ?? "";
        }
    }
}
