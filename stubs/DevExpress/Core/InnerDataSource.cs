// Stand-in for the data controller's layers (DevExpress.XamarinForms.Core, not served). The inner layer passes rows
// through from the source and keeps the selected row; the filtering, sorting and grouping layers are the same pass-
// through (nothing in the project sets a filter, sort order or grouping), with no groups.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DevExpress.XamarinForms.Core.Internal
{
    public abstract class InnerDataSourceBase : IInnerDataSource
    {
        private int _selectedRow = -1;

        public IDataSource DataSource { get; set; }

        public IReadWriteDataProcessingLocker Locker { get; set; }

        public Type ActualDataSourceType => DataSource?.ActualDataSourceType ?? GetType();

        public bool SupportsSorting => DataSource?.SupportsSorting ?? false;

        public bool SupportsFiltering => DataSource?.SupportsFiltering ?? false;

        public int RowCount => DataSource?.RowCount ?? 0;

        public bool IsRowCountReady => true;

        public bool IsGetRowReady => true;

        public virtual int SelectedRow
        {
            get => _selectedRow;
            set => ForceSetSelectedRow(value);
        }

        public event EventHandler SelectionChanged;

        public event NotifyCollectionChangedEventHandler RowCollectionChanged
        {
            add { }
            remove { }
        }

        public event NotifyCollectionChangedEventHandler GroupCollectionChanged
        {
            add { }
            remove { }
        }

        public event DataCollectionChangedEventHandler BeforeRowCollectionChanged
        {
            add { }
            remove { }
        }

        public event DataCollectionChangedEventHandler AfterRowCollectionChanged
        {
            add { }
            remove { }
        }

        /// <summary>Selects a row handle, or none (-1) when it is outside the rows.</summary>
        public void ForceSetSelectedRow(int rowHandle)
        {
            var value = rowHandle >= 0 && rowHandle < RowCount ? rowHandle : -1;
            if (value == _selectedRow)
            {
                return;
            }
            _selectedRow = value;
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ResetSelection()
        {
            ForceSetSelectedRow(RowCount > 0 ? 0 : -1);
        }

        public void RefreshData()
        {
        }

        public IDataSourceRow GetRow(int rowHandle, IDataSourceRow reuseRow)
        {
            return rowHandle >= 0 && rowHandle < RowCount ? DataSource.GetRow(rowHandle, reuseRow) : null;
        }

        public int DeleteRow(int rowHandle)
        {
            return DataSource?.DeleteRow(rowHandle) ?? DataController.InvalidRowHandle;
        }

        public IGroupInfo GetGroup(int groupHandle)
        {
            return null;
        }

        public void RaiseRowChanged(DataCollectionChangedEventArgs e)
        {
        }

        public int GetRowHandle(int sourceRowIndex)
        {
            return (DataSource as IInnerDataSource)?.GetRowHandle(sourceRowIndex) ?? sourceRowIndex;
        }

        public int GetSourceRowHandle(int rowHandle)
        {
            return (DataSource as IInnerDataSource)?.GetSourceRowHandle(rowHandle) ?? rowHandle;
        }

        /// <summary>Moves the item at sourceIndex to targetIndex in the source list, after modifyAction ran on it.</summary>
        public void MoveRow(int sourceIndex, int targetIndex, Action modifyAction)
        {
            modifyAction?.Invoke();
            if (DataSource is IInnerDataSource inner)
            {
                inner.MoveRow(sourceIndex, targetIndex, null);
            }
            else
            {
                (DataSource as IMovableDataSource)?.MoveRow(sourceIndex, targetIndex);
            }
            if (_selectedRow == sourceIndex)
            {
                ForceSetSelectedRow(targetIndex);
            }
        }
    }

    /// <summary>A source whose rows can be reordered.</summary>
    public interface IMovableDataSource
    {
        void MoveRow(int sourceIndex, int targetIndex);
    }

    public class InnerDataSource : InnerDataSourceBase
    {
    }

    public class FilteredDataSource : InnerDataSourceBase
    {
        public Predicate<IDataSourceRow> Predicate { get; set; }
    }

    public class SortedDataSource : InnerDataSourceBase
    {
        public SortDescriptor<IDataSourceRow> Comparer { get; set; }

        /// <summary>Row handle to the index in the layer below; the identity here.</summary>
        public IList<int> IndexMap { get; private set; }

        public void ResetIndexMap()
        {
            var map = new List<int>();
            for (var i = 0; i < RowCount; i++)
            {
                map.Add(i);
            }
            IndexMap = map;
        }
    }

    /// <summary>The grouping layer: it makes no group rows, so every handle is a data row.</summary>
    public class GroupedDataSource : SortedDataSource
    {
        public GroupDescriptor<IDataSourceRow> GroupBy { get; set; }

        public bool AreGroupsInitiallyCollapsed { get; set; }

        public int GroupCount => 0;

        public IList<IGroupInfo> Groups { get; } = new List<IGroupInfo>();

        public event RowAllowEventHandlerCore GroupRowCollapsing;

        public event RowAllowEventHandlerCore GroupRowExpanding;

        public event RowEventHandlerCore GroupRowCollapsed;

        public event RowEventHandlerCore GroupRowExpanded;

        public new event EventHandler GroupCollectionChanged;

        public bool IsGroupRow(int rowHandle)
        {
            return false;
        }

        public bool IsGroupRowCollapsed(int rowHandle)
        {
            return false;
        }

        public int GetGroupedRowCount(int rowHandle)
        {
            return 0;
        }

        public object GetGroupValue(int rowHandle)
        {
            return null;
        }

        public IGroupInfo GetGroupInfo(int rowHandle)
        {
            return null;
        }

        public int GetParentRowHandle(int rowHandle)
        {
            return DataController.InvalidRowHandle;
        }

        public int RevealRowHandle(int rowHandle)
        {
            return rowHandle;
        }

        public void CollapseGroup(int rowHandle)
        {
        }

        public void ExpandGroup(int rowHandle)
        {
        }

        public void CollapseAllGroups()
        {
        }

        public void ExpandAllGroups()
        {
        }

        public void OnGroupSummariesChanged(DataSummaryCollection summaries)
        {
        }

        public void ResetGroupSummaries()
        {
        }
    }
}
