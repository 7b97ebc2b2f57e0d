// Stand-in for Syncfusion.SfDataGrid.XForms.SfDataGrid (not served): a grid built as plain Xamarin.Forms views.
// It is a Grid (views set Grid's spacing on it) whose one child is a vertical StackLayout: a header row, then one
// horizontal StackLayout row per item holding a cell per visible column (a Label bound to MappingName, or
// CellTemplate's view); grouped grids put a tappable caption row over each group. Tapping a row selects it and
// raises GridTapped / GridTappedCommand. Rows are rebuilt when ItemsSource, the columns or the collection change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Syncfusion.Data;
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public partial class SfDataGrid : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(SfDataGrid), null,
                propertyChanged: (b, o, n) => ((SfDataGrid)b).OnItemsSourceChanged(o, n));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfDataGrid), null, BindingMode.TwoWay);

        public static readonly BindableProperty GridTappedCommandProperty =
            BindableProperty.Create(nameof(GridTappedCommand), typeof(ICommand), typeof(SfDataGrid));

        public static readonly BindableProperty IsBusyProperty =
            BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfDataGrid), false, BindingMode.TwoWay);

        public static readonly BindableProperty PullToRefreshCommandProperty =
            BindableProperty.Create(nameof(PullToRefreshCommand), typeof(ICommand), typeof(SfDataGrid));

        public static readonly BindableProperty RightSwipeTemplateProperty =
            BindableProperty.Create(nameof(RightSwipeTemplate), typeof(DataTemplate), typeof(SfDataGrid));

        public static readonly BindableProperty RowHeightProperty =
            BindableProperty.Create(nameof(RowHeight), typeof(double), typeof(SfDataGrid), 50d, propertyChanged: Rebuild);

        public static readonly BindableProperty ColumnSizerProperty =
            BindableProperty.Create(nameof(ColumnSizer), typeof(ColumnSizer), typeof(SfDataGrid), ColumnSizer.None);

        public static readonly BindableProperty FrozenColumnsCountProperty =
            BindableProperty.Create(nameof(FrozenColumnsCount), typeof(int), typeof(SfDataGrid), 0);

        public static readonly BindableProperty AutoGenerateColumnsProperty =
            BindableProperty.Create(nameof(AutoGenerateColumns), typeof(bool), typeof(SfDataGrid), true, propertyChanged: Rebuild);

        public static readonly BindableProperty AutoExpandGroupsProperty =
            BindableProperty.Create(nameof(AutoExpandGroups), typeof(bool), typeof(SfDataGrid), true, propertyChanged: Rebuild);

        public static readonly BindableProperty AllowGroupExpandCollapseProperty =
            BindableProperty.Create(nameof(AllowGroupExpandCollapse), typeof(bool), typeof(SfDataGrid), false);

        public static readonly BindableProperty VerticalOverScrollModeProperty =
            BindableProperty.Create(nameof(VerticalOverScrollMode), typeof(VerticalOverScrollMode), typeof(SfDataGrid), VerticalOverScrollMode.Bounce);

        private readonly StackLayout _rows = new StackLayout { Spacing = 0 };
        private readonly List<object> _rowItems = new List<object>();
        private readonly HashSet<object> _toggledGroups = new HashSet<object>();
        private INotifyCollectionChanged _observed;
        private bool _loaded;

        public SfDataGrid()
        {
            Columns = new Columns();
            Columns.CollectionChanged += (s, e) => Refresh();
            GroupColumnDescriptions = new ObservableCollection<GroupColumnDescription>();
            GroupColumnDescriptions.CollectionChanged += (s, e) => Refresh();
            StackedHeaderRows = new ObservableCollection<StackedHeaderRow>();
            View = new CollectionViewAdv(Refresh);
            SelectionController = new SelectionController(this);
            Children.Add(_rows);
        }

        public event EventHandler<GridTappedEventArgs> GridTapped;

        public event EventHandler<GridSelectionChangedEventArgs> SelectionChanged;

        public event EventHandler<QueryRowHeightEventArgs> QueryRowHeight;

        public event EventHandler<QueryRowStyleEventArgs> QueryRowStyle;

        public event EventHandler<GridLoadedEventArgs> GridLoaded;

        public event EventHandler<ScrollStateChangedEventArgs> ScrollStateChanged;

        public event EventHandler<GridItemsSourceChangedEventArgs> ItemsSourceChanged;

        public object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public ICommand GridTappedCommand
        {
            get => (ICommand)GetValue(GridTappedCommandProperty);
            set => SetValue(GridTappedCommandProperty, value);
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public ICommand PullToRefreshCommand
        {
            get => (ICommand)GetValue(PullToRefreshCommandProperty);
            set => SetValue(PullToRefreshCommandProperty, value);
        }

        public DataTemplate RightSwipeTemplate
        {
            get => (DataTemplate)GetValue(RightSwipeTemplateProperty);
            set => SetValue(RightSwipeTemplateProperty, value);
        }

        public double RowHeight
        {
            get => (double)GetValue(RowHeightProperty);
            set => SetValue(RowHeightProperty, value);
        }

        public ColumnSizer ColumnSizer
        {
            get => (ColumnSizer)GetValue(ColumnSizerProperty);
            set => SetValue(ColumnSizerProperty, value);
        }

        public int FrozenColumnsCount
        {
            get => (int)GetValue(FrozenColumnsCountProperty);
            set => SetValue(FrozenColumnsCountProperty, value);
        }

        /// <summary>The name ConditionalOrderBookView.xaml gives FrozenColumnsCount.</summary>
        public int FrozenColumnCount
        {
            get => FrozenColumnsCount;
            set => FrozenColumnsCount = value;
        }

        public bool AutoGenerateColumns
        {
            get => (bool)GetValue(AutoGenerateColumnsProperty);
            set => SetValue(AutoGenerateColumnsProperty, value);
        }

        public bool AutoExpandGroups
        {
            get => (bool)GetValue(AutoExpandGroupsProperty);
            set => SetValue(AutoExpandGroupsProperty, value);
        }

        public bool AllowGroupExpandCollapse
        {
            get => (bool)GetValue(AllowGroupExpandCollapseProperty);
            set => SetValue(AllowGroupExpandCollapseProperty, value);
        }

        public VerticalOverScrollMode VerticalOverScrollMode
        {
            get => (VerticalOverScrollMode)GetValue(VerticalOverScrollModeProperty);
            set => SetValue(VerticalOverScrollModeProperty, value);
        }

        public Columns Columns { get; }

        /// <summary>The column whose cell the grid is building, as a cell template selector reads it.</summary>
        public GridColumn CurrentColumn { get; private set; }

        public ObservableCollection<GroupColumnDescription> GroupColumnDescriptions { get; }

        public ObservableCollection<StackedHeaderRow> StackedHeaderRows { get; }

        public GridGroupSummaryRow CaptionSummaryRow { get; set; }

        public string GroupCaptionTextFormat { get; set; } = "{ColumnName} : {Key} - {ItemsCount} Items";

        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        public SelectionMode SelectionMode { get; set; } = SelectionMode.None;

        public CollectionViewAdv View { get; }

        public SelectionController SelectionController { get; }

        public DataGridStyle GridStyle { get; set; } = new DataGridStyle();

        public double HeaderRowHeight { get; set; } = 50;

        public GridLinesVisibility GridLinesVisibility { get; set; } = GridLinesVisibility.Both;

        public bool AllowPullToRefresh { get; set; }

        public bool AllowSwiping { get; set; }

        public bool AllowDiagonalScrolling { get; set; }

        public bool AllowEditing { get; set; }

        public bool AllowDraggingColumn { get; set; }

        public bool ShowRowHeader { get; set; }

        public double ColumnSpacing { get; set; }

        public double RowSpacing { get; set; }

        public ScrollingMode ScrollingMode { get; set; }

        public int DataFetchSize { get; set; }

        /// <summary>Clears the selection without raising SelectionChanged.</summary>
        public void ClearSelection()
        {
            SelectedItems.Clear();
            SelectedItem = null;
        }

        public void ScrollToRowIndex(int rowIndex, bool canAnimate = false, ScrollToPosition position = ScrollToPosition.Start)
        {
        }

        public void ScrollToColumnIndex(int columnIndex, bool canAnimate = false, ScrollToPosition position = ScrollToPosition.Start)
        {
        }

        /// <summary>What a pull-down gesture does: runs PullToRefreshCommand with IsBusy set (the command clears it).</summary>
        public void SendPullToRefresh()
        {
            var command = PullToRefreshCommand;
            if (command != null && command.CanExecute(null))
            {
                IsBusy = true;
                command.Execute(null);
            }
        }

        private void SendRowTapped(int rowIndex)
        {
            var item = rowIndex >= 0 && rowIndex < _rowItems.Count ? _rowItems[rowIndex] : null;
            if (item is GroupRow group)
            {
                ToggleGroup(group.Key);
                return;
            }
            if (item != null)
            {
                Select(item);
            }
            var args = new GridTappedEventArgs(item, rowIndex);
            GridTapped?.Invoke(this, args);
            var command = GridTappedCommand;
            if (command != null && command.CanExecute(args))
            {
                command.Execute(args);
            }
        }

        internal object GetRecordAtRowIndex(int rowIndex)
        {
            var item = rowIndex >= 0 && rowIndex < _rowItems.Count ? _rowItems[rowIndex] : null;
            return item is GroupRow ? null : item;
        }

        internal static string GetCellText(object item, GridColumn column)
        {
            var value = item?.GetType().GetProperty(column.MappingName ?? string.Empty)?.GetValue(item);
            return FormatValue(value, column.Format);
        }

        private static string FormatValue(object value, string format)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return string.IsNullOrEmpty(format) ? value.ToString() : string.Format("{0:" + format + "}", value);
        }

        private static void Rebuild(BindableObject bindable, object oldValue, object newValue)
        {
            ((SfDataGrid)bindable).Refresh();
        }

        private void OnItemsSourceChanged(object oldValue, object newValue)
        {
            if (_observed != null)
            {
                _observed.CollectionChanged -= OnCollectionChanged;
            }
            _observed = newValue as INotifyCollectionChanged;
            if (_observed != null)
            {
                _observed.CollectionChanged += OnCollectionChanged;
            }
            _toggledGroups.Clear();
            RefreshOnMainThread();
            ItemsSourceChanged?.Invoke(this, new GridItemsSourceChangedEventArgs { OldItemSource = oldValue, NewItemSource = newValue });
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RefreshOnMainThread();
        }

        private void RefreshOnMainThread()
        {
            if (Device.IsInvokeRequired)
            {
                Device.BeginInvokeOnMainThread(Refresh);
            }
            else
            {
                Refresh();
            }
        }

        private void Select(object item)
        {
            if (SelectionMode == SelectionMode.None)
            {
                return;
            }
            var args = new GridSelectionChangedEventArgs();
            if (SelectedItems.Contains(item) && SelectionMode != SelectionMode.Single)
            {
                SelectedItems.Remove(item);
                args.RemovedItems.Add(item);
            }
            else
            {
                if (SelectionMode != SelectionMode.Multiple)
                {
                    foreach (var old in SelectedItems.Where(i => !Equals(i, item)).ToList())
                    {
                        SelectedItems.Remove(old);
                        args.RemovedItems.Add(old);
                    }
                }
                if (!SelectedItems.Contains(item))
                {
                    SelectedItems.Add(item);
                    args.AddedItems.Add(item);
                }
            }
            SelectedItem = SelectedItems.LastOrDefault();
            if (args.AddedItems.Count > 0 || args.RemovedItems.Count > 0)
            {
                SelectionChanged?.Invoke(this, args);
            }
        }

        private void ToggleGroup(object key)
        {
            if (AllowGroupExpandCollapse)
            {
                if (!_toggledGroups.Remove(key ?? string.Empty))
                {
                    _toggledGroups.Add(key ?? string.Empty);
                }
                Refresh();
            }
        }
    }
}
