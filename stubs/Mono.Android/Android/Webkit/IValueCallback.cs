// Stand-in for Android.Webkit.IValueCallback (Mono.Android): what a web view call hands its result to.
namespace Android.Webkit
{
    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }
}
