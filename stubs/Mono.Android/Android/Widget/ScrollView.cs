// Stand-in for Android.Widget.ScrollView (Mono.Android): a view group whose content scrolls.
using System;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public class ScrollView : ViewGroup
    {
        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }
    }
}
