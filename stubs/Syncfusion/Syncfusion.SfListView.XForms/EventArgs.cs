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

        public DragAction Action { get; internal set; }

        public int OldIndex { get; internal set; }

        public int NewIndex { get; internal set; }

        /// <summary>Set by a handler to cancel the drop.</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>How a dragged row is dropped: UpdateSource moves the item in the list's ItemsSource.</summary>
    public class DragDropController
    {
        public bool UpdateSource { get; set; }
    }
}
