// Stand-in for the event arguments of Syncfusion SfDataGrid for Xamarin.Forms (not served).
using System;
using System.Collections.Generic;

namespace Syncfusion.SfDataGrid.XForms
{
    public class GridTappedEventArgs : EventArgs
    {
        public GridTappedEventArgs(object rowData, int rowIndex)
        {
            RowData = rowData;
            RowColumnIndex = rowIndex;
        }

        public object RowData { get; }

        public int RowColumnIndex { get; }
    }

    public class QueryRowHeightEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }

        public double Height { get; set; }

        public bool Handled { get; set; }

        public DataRowBase DataRow { get; internal set; }
    }

    public class DataRowBase
    {
        public int RowIndex { get; internal set; }

        public object RowData { get; internal set; }
    }

    public class QueryRowStyleEventArgs : EventArgs
    {
        public int RowIndex { get; internal set; }

        public object RowData { get; internal set; }

        /// <summary>Text colour of the row's cells, applied when Handled is set.</summary>
        public RowStyle Style { get; } = new RowStyle();

        public bool Handled { get; set; }
    }

    public class RowStyle
    {
        public Xamarin.Forms.Color ForegroundColor { get; set; } = Xamarin.Forms.Color.Default;
    }

    public class GridSelectionChangedEventArgs : EventArgs
    {
        public IList<object> AddedItems { get; internal set; } = new List<object>();

        public IList<object> RemovedItems { get; internal set; } = new List<object>();
    }

    public class GridLoadedEventArgs : EventArgs
    {
    }

    public class ScrollStateChangedEventArgs : EventArgs
    {
        public ScrollState ScrollState { get; internal set; }
    }

    public class GridItemsSourceChangedEventArgs : EventArgs
    {
        public object NewItemSource { get; internal set; }

        public object OldItemSource { get; internal set; }
    }

    public class QueryColumnDraggingEventArgs : EventArgs
    {
    }

    public class PanningEventArgs : EventArgs
    {
    }

    public class ColumnSwipeEventArgs : EventArgs
    {
    }

    public class DataColumnDraggedEventArgs : EventArgs
    {
    }
}
