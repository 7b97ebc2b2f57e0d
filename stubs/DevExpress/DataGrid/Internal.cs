// Stand-in for the grid's internal machinery (DevExpress.XamarinForms.DataGrid, not served): the grid's data
// controller over an items list, the mapping of visible indexes to row handles (one visible row per data row: no
// group rows), the contract of the native view that draws the grid, the edit-row model, display-text formatting,
// and the helpers for sorting, filtering and unbound columns (nothing in the project sorts, filters or adds
// unbound columns, so they keep the data as it is).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.XamarinForms.Core.Filtering;
using DevExpress.XamarinForms.Core.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid.Internal
{
    public interface IStyledElement
    {
        void OnColumnHeaderStyleChanged();
        void OnCellStyleChanged();
        void OnTotalSummaryStyleChanged();
        void OnGroupRowStyleChanged();
        void OnSwipeItemStyleChanged();
    }

    public interface ICustomCellTextProvider
    {
        bool CanCustomize { get; }
        string Customize(object value, string formattedText, int rowHandle, GridColumn column);
    }

    public interface IGridDataProvider
    {
    }

    public interface ICellDataProvider
    {
    }

    /// <summary>What the grid asks of the native view that draws it; indexes are visible row and column positions.</summary>
    public interface IGridView
    {
        void Rebuild(DataGridView grid);
        void UpdateRows();
        void UpdateRow(int visibleIndex);
        void SetFocusedRowIndex(int visibleIndex);
        void ScrollToRow(int visibleIndex);
        void ScrollToColumn(int columnIndex);
        void MoveRow(int fromVisibleIndex, int toVisibleIndex, Action completion);
        bool OpenInplaceEditor(EditRowViewModel model, int visibleIndex, int columnIndex);
        bool CloseInplaceEditor(bool applyChanges);
        void EndRefreshing();
        void UpdateLoadMore(bool enabled);
        void UpdatePullToRefresh(bool enabled);
        void UpdateAllowCascadeUpdate(bool allow);
        void UpdateAllowVirtualHorizontalScrolling(bool allow);
        void UpdateAppearance(DataGridView grid);
        void UpdateColumnLayout(DataGridView grid);
        void UpdateGridStyle(DataGridView grid);
        void UpdateHeaders(DataGridView grid);
        void UpdateHeaderSettings(DataGridView grid);
        void UpdateRowSettings(DataGridView grid);
        void UpdateSwipeItemsAppearance(DataGridView grid);
        void UpdateTotalSummaries();
        void UpdateTotalSummaryPanel(DataGridView grid);
        void UpdateShouldRequestCustomCellStyle(bool value);
        void UpdateShowFilterIcon(bool value);
        void UpdateShowFilterRow(bool value);
    }

    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public enum GridDataControllerDataChangedType
    {
        DataSourceChanged,
        DataSourceRowChanged,
        DataSourceRowDeleted,
        DataSourceRowInserted,
        FilterChanged,
        GroupingChanged,
        SortingChanged
    }

    public class GridDataControllerDataChangedEventArgs : EventArgs
    {
        public GridDataControllerDataChangedEventArgs(GridDataControllerDataChangedType changeType, int rowHandle)
        {
            ChangeType = changeType;
            RowHandle = rowHandle;
        }

        public GridDataControllerDataChangedType ChangeType { get; }

        public int RowHandle { get; }
    }

    /// <summary>The grid's data controller: the core controller's changes and group events as the grid's events.</summary>
    public class GridDataController : DataController
    {
        public event EventHandler<GridDataControllerDataChangedEventArgs> DataChanged;

        public event EventHandler<CustomSummaryEventArgs> CalculateCustomSummary;

        public event EventHandler<RowAllowEventArgs> GroupCollapsing;

        public event EventHandler<RowAllowEventArgs> GroupExpanding;

        public event EventHandler<RowEventArgs> GroupCollapsed;

        public event EventHandler<RowEventArgs> GroupExpanded;

        public event EventHandler GroupsCollectionChanged;

        public IDataSourceRow GetRow(int rowHandle)
        {
            return GetRow(rowHandle, null);
        }

        public IDataSourceRow BeginEditRow(int rowHandle)
        {
            return GetRow(rowHandle);
        }

        public void EndEditRow(IDataSourceRow row)
        {
            RaiseDataChanged(DataControllerDataChangedTypeCore.DataSourceRowChanged, row.RowHandle);
        }

        /// <summary>A text column for each public readable property of the items.</summary>
        public List<GridColumn> GenerateColumns()
        {
            var type = GetRow(0)?.DataObject?.GetType();
            if (type == null)
            {
                return null;
            }
            return type.GetRuntimeProperties().Where(p => p.CanRead && p.GetMethod.IsPublic && p.GetIndexParameters().Length == 0)
                .Select(p => (GridColumn)new TextColumn { FieldName = p.Name, IsAutoGenerated = true }).ToList();
        }

        protected override void RaiseDataChanged(DataControllerDataChangedTypeCore type, int rowHandle = InvalidRowHandle)
        {
            DataChanged?.Invoke(this, new GridDataControllerDataChangedEventArgs((GridDataControllerDataChangedType)(int)type, rowHandle));
        }

        protected override void RaiseCalculateCustomSummary(CustomSummaryInfo info)
        {
            CalculateCustomSummary?.Invoke(this, new CustomSummaryEventArgs(info));
        }

        protected override bool RaiseGroupCollapsing(RowAllowInfo info)
        {
            var args = new RowAllowEventArgs(info.RowHandle);
            GroupCollapsing?.Invoke(this, args);
            return args.Allow;
        }

        protected override bool RaiseGroupExpanding(RowAllowInfo info)
        {
            var args = new RowAllowEventArgs(info.RowHandle);
            GroupExpanding?.Invoke(this, args);
            return args.Allow;
        }

        protected override void RaiseGroupCollapsed(RowInfo info)
        {
            GroupCollapsed?.Invoke(this, new RowEventArgs(info.RowHandle));
        }

        protected override void RaiseGroupExpanded(RowInfo info)
        {
            GroupExpanded?.Invoke(this, new RowEventArgs(info.RowHandle));
        }

        protected override void RaiseGroupsCollectionChanged()
        {
            GroupsCollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Visible rows are the data rows in order.</summary>
    public static class VisibleIndexHelper
    {
        public static int GetRowHandleByVisibleIndex(int visibleIndex, GridDataController controller)
        {
            return visibleIndex >= 0 && visibleIndex < controller.VisibleRowCount ? visibleIndex : DataController.InvalidRowHandle;
        }

        public static int GetVisibleIndexByRowHandle(int rowHandle, GridDataController controller)
        {
            return rowHandle >= 0 && rowHandle < controller.VisibleRowCount ? rowHandle : -1;
        }
    }

    public interface IGridDataSource : IDataSource
    {
    }

    /// <summary>The grid's rows over a list of items.</summary>
    public class GridListDataSource : GenericListDataSource<object>, IGridDataSource
    {
        public GridListDataSource(IList list)
            : base(list)
        {
        }
    }

    public class GridDataSourceProviderFactory
    {
        public static GridDataSourceProviderFactory Instance { get; } = new GridDataSourceProviderFactory();

        /// <summary>A list is used as it is; any other sequence is copied into one.</summary>
        public IGridDataSource Create(object source)
        {
            switch (source)
            {
                case IList list:
                    return new GridListDataSource(list);
                case IEnumerable items:
                    return new GridListDataSource(items.Cast<object>().ToList());
                default:
                    return null;
            }
        }
    }

    public class CreateUnboundFieldFunctionEventArgs : EventArgs
    {
        public CreateUnboundFieldFunctionEventArgs(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }

        public Func<IDataSourceRow, object> Function { get; set; }

        public Action<IDataSourceRow, object> Setter { get; set; }
    }

    /// <summary>The source with the unbound columns' fields added: their values come from the functions the grid gives.</summary>
    public class UnboundColumnsDataSource : IGridDataSource, IMovableDataSource
    {
        private readonly IGridDataSource _source;
        private readonly Dictionary<string, Func<IDataSourceRow, object>> _functions = new Dictionary<string, Func<IDataSourceRow, object>>();
        private readonly Dictionary<string, Action<IDataSourceRow, object>> _setters = new Dictionary<string, Action<IDataSourceRow, object>>();

        public UnboundColumnsDataSource(IGridDataSource source)
        {
            _source = source;
        }

        public event EventHandler<CreateUnboundFieldFunctionEventArgs> CreateUnboundFieldFunction;

        public event EventHandler<CreateUnboundFieldFunctionEventArgs> CreateUnboundFieldSetter;

        public Type ActualDataSourceType => _source.ActualDataSourceType;

        public bool SupportsSorting => _source.SupportsSorting;

        public bool SupportsFiltering => _source.SupportsFiltering;

        public int RowCount => _source.RowCount;

        public event NotifyCollectionChangedEventHandler RowCollectionChanged
        {
            add => _source.RowCollectionChanged += value;
            remove => _source.RowCollectionChanged -= value;
        }

        public event NotifyCollectionChangedEventHandler GroupCollectionChanged
        {
            add => _source.GroupCollectionChanged += value;
            remove => _source.GroupCollectionChanged -= value;
        }

        public event DataCollectionChangedEventHandler BeforeRowCollectionChanged
        {
            add => _source.BeforeRowCollectionChanged += value;
            remove => _source.BeforeRowCollectionChanged -= value;
        }

        public event DataCollectionChangedEventHandler AfterRowCollectionChanged
        {
            add => _source.AfterRowCollectionChanged += value;
            remove => _source.AfterRowCollectionChanged -= value;
        }

        public void UpdateUnboundFields(GridColumnCollection columns)
        {
            _functions.Clear();
            _setters.Clear();
            foreach (var column in columns.Where(c => c.IsUnbound))
            {
                var function = new CreateUnboundFieldFunctionEventArgs(column.FieldName);
                CreateUnboundFieldFunction?.Invoke(this, function);
                _functions[column.FieldName] = function.Function;
                var setter = new CreateUnboundFieldFunctionEventArgs(column.FieldName);
                CreateUnboundFieldSetter?.Invoke(this, setter);
                _setters[column.FieldName] = setter.Setter;
            }
        }

        public IDataSourceRow GetRow(int rowHandle, IDataSourceRow reuseRow)
        {
            var row = _source.GetRow(rowHandle, reuseRow);
            return row == null ? null : new UnboundRow(row, this);
        }

        public int DeleteRow(int rowHandle)
        {
            return _source.DeleteRow(rowHandle);
        }

        public void MoveRow(int sourceIndex, int targetIndex)
        {
            (_source as IMovableDataSource)?.MoveRow(sourceIndex, targetIndex);
        }

        public IGroupInfo GetGroup(int groupHandle)
        {
            return _source.GetGroup(groupHandle);
        }

        public void RaiseRowChanged(DataCollectionChangedEventArgs e)
        {
            _source.RaiseRowChanged(e);
        }

        private class UnboundRow : IDataSourceRow
        {
            private readonly IDataSourceRow _row;
            private readonly UnboundColumnsDataSource _owner;

            public UnboundRow(IDataSourceRow row, UnboundColumnsDataSource owner)
            {
                _row = row;
                _owner = owner;
            }

            public int RowHandle { get => _row.RowHandle; set => _row.RowHandle = value; }

            public object DataObject => _row.DataObject;

            public bool CanGetFieldValue(string fieldName)
            {
                return _owner._functions.ContainsKey(fieldName) || _row.CanGetFieldValue(fieldName);
            }

            public object GetFieldValue(string fieldName)
            {
                return _owner._functions.TryGetValue(fieldName, out var function) ? function?.Invoke(_row) : _row.GetFieldValue(fieldName);
            }

            public T GetFieldValueGeneric<T>(string fieldName)
            {
                return (T)GetFieldValue(fieldName);
            }

            public string SetFieldValue(string fieldName, object value)
            {
                if (_owner._setters.TryGetValue(fieldName, out var setter))
                {
                    setter?.Invoke(_row, value);
                    return string.Empty;
                }
                return _row.SetFieldValue(fieldName, value);
            }
        }
    }

    /// <summary>Applies the columns' sort order and grouping to the data controller; the columns keep none here.</summary>
    public class SortingColumnManager
    {
        private readonly GridColumnCollection _columns;

        private SortingColumnManager(GridColumnCollection columns)
        {
            _columns = columns;
        }

        public GridColumn GroupColumn => _columns?.FirstOrDefault(c => c.IsGrouped);

        public static SortingColumnManager Create(GridColumnCollection columns, GridDataController controller, GridSortMode sortMode, bool isLoaded)
        {
            return new SortingColumnManager(columns);
        }

        public void GroupAndSortData()
        {
        }
    }

    /// <summary>The grid's filter: the expression the filter string parsed to.</summary>
    public class GridFilter : INotifyPropertyChanged
    {
        private CriteriaOperator _filterExpression;

        public GridFilter(GridColumnCollection columns)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CriteriaOperator FilterExpression
        {
            get => _filterExpression;
            set
            {
                _filterExpression = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FilterExpression)));
            }
        }

        public void ClearFilter()
        {
            FilterExpression = null;
        }
    }

    /// <summary>The row being edited: its values by field, the changed fields and the validation errors.</summary>
    public class EditRowViewModel : NotificationObject
    {
        public EditRowViewModel(DataGridView grid)
        {
            Grid = grid;
        }

        public DataGridView Grid { get; }

        public CellIndex CellIndex { get; set; }

        public IDataSourceRow DataSourceRow { get; set; }

        public ObservableDictionary<string, object> Values { get; } = new ObservableDictionary<string, object>();

        public Dictionary<string, string> Errors { get; } = new Dictionary<string, string>();

        public Dictionary<string, bool> ColumnReadOnly { get; } = new Dictionary<string, bool>();

        public HashSet<string> ChangedValues { get; } = new HashSet<string>();

        public void Raise()
        {
            OnPropertyChanged(nameof(Values));
        }
    }

    /// <summary>A cell's text: the value in the column's display format, then as the grid's handler changes it.</summary>
    public static class CustomizeCellTextHelper
    {
        public static string Format(object value, int rowHandle, GridColumn column, ICustomCellTextProvider provider)
        {
            var format = string.IsNullOrEmpty(column.DisplayFormat) ? "{0}" : column.DisplayFormat;
            var text = value == null ? string.Empty : string.Format(CultureInfo.CurrentCulture, format.Contains("{") ? format : "{0:" + format + "}", value);
            return provider != null && provider.CanCustomize ? provider.Customize(value, text, rowHandle, column) : text;
        }
    }

    public class DisplayTextHelper
    {
        public static DisplayTextHelper Instance { get; } = new DisplayTextHelper();

        public string GetTotalSummaryString(string displayFormat, DataSummary summary, object value)
        {
            var text = value == null ? string.Empty : string.IsNullOrEmpty(displayFormat) ? Convert.ToString(value, CultureInfo.CurrentCulture)
                : string.Format(CultureInfo.CurrentCulture, displayFormat.Contains("{") ? displayFormat : "{0:" + displayFormat + "}", value);
            return summary.Type + "=" + text;
        }
    }

    /// <summary>Loads the grid's theme resources; there is one built-in look.</summary>
    public class ThemeLoader
    {
        public static ThemeLoader Instance { get; } = new ThemeLoader();

        public void LoadTheme()
        {
        }
    }

    public class RowData
    {
        public object Item { get; set; }

        public int RowHandle { get; set; }
    }

    public class TotalSummaryData
    {
        public GridColumn Column { get; set; }

        public string Summary { get; set; }
    }

    public class SwipeItemData
    {
        public SwipeItemData(SwipeItem swipeItem, object item)
        {
            SwipeItem = swipeItem;
            Item = item;
        }

        public SwipeItem SwipeItem { get; }

        public object Item { get; }
    }

    public class InternalCollectionChangedEventArgs : EventArgs
    {
        public InternalCollectionChangedEventArgs(IList newItems, IList oldItems)
        {
            NewItems = newItems;
            OldItems = oldItems;
        }

        public IList NewItems { get; }

        public IList OldItems { get; }
    }
}
