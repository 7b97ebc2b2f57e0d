// Stand-in for the event arguments of Syncfusion SfListView for Xamarin.Forms (not served).
using System;

namespace Syncfusion.ListView.XForms
{
    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object itemData)
        {
            ItemData = itemData;
        }

        public object ItemData { get; }
    }

    public class ItemDraggingEventArgs : EventArgs
    {
        public object ItemData { get; internal set; }
    }
}
