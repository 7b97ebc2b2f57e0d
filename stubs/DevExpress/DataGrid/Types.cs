// Stand-in for the grid's small public types (DevExpress.XamarinForms.DataGrid, not served): its setting enums, row
// event arguments, swipe items, and the summary items with their collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataGrid.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid
{
    public enum AutoGenerateColumnsMode
    {
        None,
        Auto,
        Add,
        AddNew,
        Replace
    }

    public enum SelectionMode
    {
        None,
        Single
    }

    public enum EditorShowMode
    {
        Never,
        Default,
        Tap,
        DoubleTap,
        TapSelectedRow
    }

    public enum GridSortMode
    {
        Single,
        Multiple
    }

    public enum FullSwipeMode
    {
        None,
        Start,
        End,
        Both
    }

    public enum RestoreCollectionsMode
    {
        Reset,
        Merge
    }

    public enum VisibilityState
    {
        Auto,
        Visible,
        Hidden,
        VisibleWhenDataExists
    }

    public enum DataGridElement
    {
        Row,
        Header,
        GroupRow
    }

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public class RowAllowEventArgs : RowEventArgs
    {
        public RowAllowEventArgs(int rowHandle)
            : base(rowHandle)
        {
        }

        public bool Allow { get; set; } = true;
    }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(CustomSummaryInfo info)
        {
            Info = info;
        }

        public CustomSummaryInfo Info { get; }
    }

    /// <summary>A tap, double tap or long press on the grid: the row, the column's field and the item under it.</summary>
    public class DataGridGestureEventArgs : EventArgs
    {
        public DataGridGestureEventArgs(int rowHandle, string fieldName, object item, DataGridElement element)
        {
            RowHandle = rowHandle;
            FieldName = fieldName;
            Item = item;
            Element = element;
        }

        public int RowHandle { get; }

        public string FieldName { get; }

        public object Item { get; }

        public DataGridElement Element { get; }
    }

    /// <summary>Asks for (IsGetData) or hands over the value of an unbound column's cell.</summary>
    public class GridColumnDataEventArgs : EventArgs
    {
        public GridColumnDataEventArgs(GridColumn column, int rowHandle, object item, bool isGetData, object value)
        {
            Column = column;
            RowHandle = rowHandle;
            Item = item;
            IsGetData = isGetData;
            Value = value;
        }

        public GridColumn Column { get; }

        public int RowHandle { get; }

        public object Item { get; }

        public bool IsGetData { get; }

        public object Value { get; set; }
    }

    public delegate void DataGridValidationEventHandler(object sender, DataGridValidationEventArgs e);

    public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

    /// <summary>An action shown when a row is swiped.</summary>
    public class SwipeItem : BindableObject
    {
        public static readonly BindableProperty CaptionProperty = BindingUtils.Instance.CreateBindableProperty<SwipeItem, string>(s => s.Caption);
        public static readonly BindableProperty BackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<SwipeItem, Color>(s => s.BackgroundColor, Color.Default);
        public static readonly BindableProperty FontColorProperty = BindingUtils.Instance.CreateBindableProperty<SwipeItem, Color>(s => s.FontColor, Color.Default);
        public static readonly BindableProperty WidthProperty = BindingUtils.Instance.CreateBindableProperty<SwipeItem, double>(s => s.Width, -1d);

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }

        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }

        public Color FontColor { get => (Color)GetValue(FontColorProperty); set => SetValue(FontColorProperty, value); }

        public double Width { get => (double)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }
    }

    public class SwipeItemCollection : ObservableCollection<SwipeItem>
    {
    }

    /// <summary>A summary of one field: its kind and, once computed, its value.</summary>
    public class GridColumnSummary : BindableObject
    {
        public string FieldName { get; set; }

        public SummaryTypeCore Type { get; set; }

        public DataSummary GetDataSummary()
        {
            return new DataSummary(FieldName) { Type = Type };
        }
    }

    public class SummaryCollection : ObservableCollection<GridColumnSummary>
    {
        public event EventHandler<InternalCollectionChangedEventArgs> InternalCollectionChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            InternalCollectionChanged?.Invoke(this, new InternalCollectionChangedEventArgs(e.NewItems, e.OldItems));
        }
    }
}
