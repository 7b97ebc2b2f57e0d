// Stand-in for the event arguments of Syncfusion SfTabView for Xamarin.Forms (not served).
using System;

namespace Syncfusion.XForms.TabView
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public int Index { get; internal set; }
    }

    public class SelectionChangingEventArgs : EventArgs
    {
        public int Index { get; internal set; }
    }
}

namespace Syncfusion.SfTabView.XForms
{
    internal static class Unused
    {
    }
}
