// Stand-in for Android.App.Application (Mono.Android): the app process; Context is the application's context, set
// when the first activity is attached.
using System.Reflection;
using Android.Content;

namespace Android.App
{
    public class Application : ContextWrapper
    {
        public static Context Context { get; internal set; }

        /// <summary>The app's assembly: its activities, receivers and providers (what its manifest declares).</summary>
        internal static Assembly Package { get; set; }
    }
}
