// Stand-in for Android.App.Application (Mono.Android): the app process; Context is the application's context, set
// when the first activity is attached.
using Android.Content;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public static Context Context { get; internal set; }
    }
}
