// Stand-in for Android.Views.ViewGroup (Mono.Android): a view that lays out child views. The only view groups here are
// those of Java bindings, whose children live in Java, so a group shows none.
using System;
using Android.Runtime;

namespace Android.Views
{
    public abstract class ViewGroup : View
    {
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount => 0;

        public View FocusedChild => null;

        public View GetChildAt(int index)
        {
            return null;
        }

        protected abstract void OnLayout(bool changed, int l, int t, int r, int b);
    }
}
