// Stand-in for Android.Views.ViewGroup (Mono.Android): a view that lays out child views.
using System;
using Android.Runtime;

namespace Android.Views
{
    public abstract class ViewGroup : View
    {
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected abstract void OnLayout(bool changed, int l, int t, int r, int b);
    }
}
