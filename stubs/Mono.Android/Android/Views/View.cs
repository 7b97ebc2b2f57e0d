// Stand-in for Android.Views.View (Mono.Android): here only the window's top view and its system bar flags.
namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public StatusBarVisibility SystemUiVisibility { get; set; }
    }
}
