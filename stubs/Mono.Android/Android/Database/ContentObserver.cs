// Stand-in for Android.Database.ContentObserver (Mono.Android): told when the data behind a content URI changes.
namespace Android.Database
{
    public abstract class ContentObserver : Java.Lang.Object
    {
    }
}
