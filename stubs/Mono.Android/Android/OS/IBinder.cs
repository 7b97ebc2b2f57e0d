// Stand-in for Android.OS.IBinder (Mono.Android): the handle of a window, as a view's WindowToken gives it.
namespace Android.OS
{
    public interface IBinder
    {
    }
}
