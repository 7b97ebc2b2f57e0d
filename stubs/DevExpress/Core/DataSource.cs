// Stand-in for the component suite's data layer contracts (DevExpress.XamarinForms.Core, not served): a source of rows
// with change notifications, the layers the data controller stacks over it, and their event arguments.
using System;
using System.Collections;
using System.Collections.Specialized;

namespace DevExpress.XamarinForms.Core.Internal
{
    /// <summary>One row of a source: its handle, the item, and the item's fields by name.</summary>
    public interface IDataSourceRow
    {
        int RowHandle { get; set; }
        object DataObject { get; }
        bool CanGetFieldValue(string fieldName);
        object GetFieldValue(string fieldName);
        T GetFieldValueGeneric<T>(string fieldName);
        /// <summary>Returns a validation error, or an empty string when the value was stored.</summary>
        string SetFieldValue(string fieldName, object value);
    }

    public interface IDataSource
    {
        Type ActualDataSourceType { get; }
        bool SupportsSorting { get; }
        bool SupportsFiltering { get; }
        int RowCount { get; }
        IDataSourceRow GetRow(int rowHandle, IDataSourceRow reuseRow);
        /// <summary>Removes a row; returns the source index it had, or the invalid handle.</summary>
        int DeleteRow(int rowHandle);
        IGroupInfo GetGroup(int groupHandle);
        void RaiseRowChanged(DataCollectionChangedEventArgs e);
        event NotifyCollectionChangedEventHandler RowCollectionChanged;
        event NotifyCollectionChangedEventHandler GroupCollectionChanged;
        event DataCollectionChangedEventHandler BeforeRowCollectionChanged;
        event DataCollectionChangedEventHandler AfterRowCollectionChanged;
    }

    /// <summary>A layer of the data controller over a source: it maps row handles and keeps the selection.</summary>
    public interface IInnerDataSource : IDataSource
    {
        int SelectedRow { get; set; }
        bool IsRowCountReady { get; }
        bool IsGetRowReady { get; }
        event EventHandler SelectionChanged;
        void ForceSetSelectedRow(int rowHandle);
        void ResetSelection();
        void RefreshData();
        int GetRowHandle(int sourceRowIndex);
        int GetSourceRowHandle(int rowHandle);
        void MoveRow(int sourceIndex, int targetIndex, Action modifyAction);
    }

    public interface IDataController
    {
        IGroupInfo GetGroupInfo(int rowHandle);
        void RaiseCalculateCustomSummary(CustomSummaryInfo info);
    }

    public interface IDataSourceProvider
    {
    }

    public interface ISortGroupDataSettings
    {
    }

    public interface IPropertyTypeProvider
    {
        Type GetPropertyType(string propertyName);
    }

    /// <summary>Whoever reads the data while it is processed; the controller is one.</summary>
    public interface IReadWriteDataProcessingLocker
    {
    }

    public interface ICancellableReader
    {
        void Cancel();
    }

    public interface IGroupInfo
    {
        int RowHandle { get; }
        int FirstRowHandle { get; }
        int RowCount { get; }
        bool IsCollapsed { get; }
        object ObjectValue { get; }
        DataSummaryCollection Summaries { get; }
    }

    public class SortDescriptor<T>
    {
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    public class GroupDescriptor<T> : SortDescriptor<T>
    {
    }

    public enum DataCollectionChangedType
    {
        Add,
        Remove,
        Replace,
        Move,
        Reset,
        ItemChanged
    }

    public enum DataControllerDataChangedTypeCore
    {
        DataSourceChanged,
        DataSourceRowChanged,
        DataSourceRowDeleted,
        DataSourceRowInserted,
        FilterChanged,
        GroupingChanged,
        SortingChanged
    }

    public delegate void DataCollectionChangedEventHandler(object sender, DataCollectionChangedEventArgs e);

    public class DataCollectionChangedEventArgs : EventArgs
    {
        public DataCollectionChangedEventArgs(DataCollectionChangedType action, int newIndex, int oldIndex, NotifyCollectionChangedEventArgs originalEvent)
        {
            Action = action;
            NewIndex = newIndex;
            OldIndex = oldIndex;
            OriginalEvent = originalEvent;
        }

        public DataCollectionChangedType Action { get; }
        public int NewIndex { get; }
        public int OldIndex { get; }
        public NotifyCollectionChangedEventArgs OriginalEvent { get; }
    }

    /// <summary>A collection change whose items are row handles rather than items.</summary>
    public class CustomNotifyCollectionChangedEventArgs : NotifyCollectionChangedEventArgs
    {
        public CustomNotifyCollectionChangedEventArgs(NotifyCollectionChangedAction action, IList changedItems, int startingIndex)
            : base(action, changedItems, startingIndex)
        {
        }
    }

    /// <summary>Turns a list's collection change into the data layer's own change.</summary>
    public static class EventArgsConverter
    {
        public static DataCollectionChangedEventArgs Convert(NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Add, e.NewStartingIndex, -1, e);
                case NotifyCollectionChangedAction.Remove:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Remove, -1, e.OldStartingIndex, e);
                case NotifyCollectionChangedAction.Replace:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Replace, e.NewStartingIndex, e.OldStartingIndex, e);
                case NotifyCollectionChangedAction.Move:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Move, e.NewStartingIndex, e.OldStartingIndex, e);
                default:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Reset, -1, -1, e);
            }
        }
    }

    public class RowInfo : EventArgs
    {
        public RowInfo(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public class RowAllowInfo : RowInfo
    {
        public RowAllowInfo(int rowHandle)
            : base(rowHandle)
        {
        }

        public bool Allow { get; set; } = true;
    }

    public delegate void RowEventHandlerCore(object sender, RowInfo e);

    public delegate void RowAllowEventHandlerCore(object sender, RowAllowInfo e);
}

namespace DevExpress.XamarinForms.Core.ConditionalFormatting.Native
{
    public enum ConditionalFormatSummaryType
    {
        Min,
        Max,
        Average,
        SortedList
    }
}
