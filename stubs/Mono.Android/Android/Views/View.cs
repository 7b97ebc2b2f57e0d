// Stand-in for Android.Views.View (Mono.Android): a thing on the screen (the window's top view
// with its system bar flags; the views of bindings).
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View()
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public StatusBarVisibility SystemUiVisibility { get; set; }

        public Context Context { get; }

        /// <summary>The view's text for accessibility (and UI tests).</summary>
        public string ContentDescription { get; set; }

        public Android.OS.IBinder WindowToken { get; }

        /// <summary>No Android view takes focus on this phone (the device focuses the Forms views).</summary>
        public bool RequestFocus()
        {
            return false;
        }
    }
}
