// Stand-in for DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase (the grid's Android binding, not served): the
// binding of the Java grid's base appearance class, the base of the cell and swipe appearances.
using System;
using Android.Runtime;

namespace DevExpress.XamarinAndroid.Grid.Appearance
{
    [Register("com/devexpress/mivafen/models/appearance/AppearanceBase", DoNotGenerateAcw = true)]
    public abstract class AppearanceBase : Java.Lang.Object
    {
        protected AppearanceBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
