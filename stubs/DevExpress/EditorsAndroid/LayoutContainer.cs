// Stand-in for Com.Devexpress.Editors.Layout.LayoutContainer (the editors' Android binding, not served): the binding
// of the Java editors' layout container, which LayoutContainerInvoker wraps.
using System;
using Android.Runtime;

namespace Com.Devexpress.Editors.Layout
{
    [Register("com/devexpress/editors/layout/LayoutContainer", DoNotGenerateAcw = true)]
    public abstract class LayoutContainer : Java.Lang.Object
    {
        protected LayoutContainer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
