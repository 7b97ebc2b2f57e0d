// Stand-in for Android.Views.Window (Mono.Android): the activity's window and its flags.
namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        public View DecorView { get; } = new View();

        public WindowManagerFlags Flags { get; private set; }

        public SoftInput SoftInputMode { get; private set; }

        public bool RequestFeature(WindowFeatures featureId)
        {
            return true;
        }

        public void AddFlags(WindowManagerFlags flags)
        {
            Flags |= flags;
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
            Flags &= ~flags;
        }

        public void SetSoftInputMode(SoftInput mode)
        {
            SoftInputMode = mode;
        }
    }
}
