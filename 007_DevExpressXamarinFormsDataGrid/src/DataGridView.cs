/*
 * Implements the grid control's core behavior. The constructor wires up a GridDataController. Its
 * selection, data, grouping and summary events are relayed to the native grid view and to the
 * grid's own events, and row, cell, group, sort and scroll operations are exposed by row handle.
 * Native updates go through the GridView property, which stays null until SetGridView is called,
 * so every native call is null-conditional and does nothing before a renderer attaches. Visible
 * columns are computed lazily: UpdateVisibleColumns returns at once until OnParentSet marks the
 * control loaded, then auto-generates columns if configured, orders them, and asks the native view
 * to rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.XamarinForms.Core;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataGrid.Internal;
using Xamarin.Forms;
using DevExpress.Utils.Serializing;
using DevExpress.XamarinForms.Editors;
using System.IO;

namespace DevExpress.XamarinForms.DataGrid {
	public partial class DataGridView : View, ICustomCellTextProvider, IGridDataProvider, ICellDataProvider, IXtraSerializableLayoutEx, IXtraSupportDeserializeCollection, IStyledElement {
		private int selectedRowSourceIndex = -1;
		private ImageSourceConverter imageSourceConverter = new ImageSourceConverter();
		private Locker validationErrorLocker = new Locker();

		#region property changed handlers
		/// <summary>
		/// Moves the CanExecuteChanged subscription from the old command to the new one. Only the
		/// current command's state then refreshes the native pull-to-refresh setting, and a
		/// replaced command no longer reaches this grid.
		/// </summary>
		void OnPullToRefreshCommandChanged(ICommand oldValue, ICommand newValue) {
			if(oldValue != null) {
				oldValue.CanExecuteChanged -= PullToRefreshCommandCanExecuteChanged;
			}
			if(newValue != null) {
				newValue.CanExecuteChanged += PullToRefreshCommandCanExecuteChanged;
			}
		}

		/// <summary>
		/// Same subscription swap as for the pull-to-refresh command, so only the current load-more
		/// command refreshes the native load-more setting.
		/// </summary>
		void OnLoadMoreCommandChanged(ICommand oldValue, ICommand newValue) {
			if(oldValue != null) {
				oldValue.CanExecuteChanged -= LoadMoreCommandCanExecuteChanged;
			}
			if(newValue != null) {
				newValue.CanExecuteChanged += LoadMoreCommandCanExecuteChanged;
			}
		}

		void OnIsLoadMoreEnabledChanged() {
			UpdateLoadMoreInNative();
		}

		void OnAllowVirtualHorizontalScrollingChanged() {
			GridView?.UpdateAllowVirtualHorizontalScrolling(AllowVirtualHorizontalScrolling);
		}
		void OnAllowCascadeUpdateChanged() {
			GridView?.UpdateAllowCascadeUpdate(AllowCascadeUpdate);
		}

		void UpdateLoadMoreInNative() {
			GridView?.UpdateLoadMore(IsLoadMoreEnabled);
		}
		void PullToRefreshCommandCanExecuteChanged(object sender, EventArgs e) {
			UpdatePullToRefreshInNative();
		}
		void LoadMoreCommandCanExecuteChanged(object sender, EventArgs e) {
			UpdateLoadMoreInNative();
		}
		void UpdatePullToRefreshInNative() {
			GridView?.UpdatePullToRefresh(IsPullToRefreshEnabled);
		}

		/// <summary>
		/// The gesture is available when enabled and either no command is bound or the bound
		/// command's CanExecute(null) is true. For example, enabled with a null command gives true,
		/// and disabled gives false whatever the command.
		/// </summary>
		internal bool CanPullToRefreshExecute() {
			if(IsPullToRefreshEnabled && PullToRefreshCommand == null)
				return true;
			return IsPullToRefreshEnabled && PullToRefreshCommand != null && PullToRefreshCommand.CanExecute(null);
		}
		/// <summary>
		/// Same rule as CanPullToRefreshExecute, applied to IsLoadMoreEnabled and LoadMoreCommand.
		/// </summary>
		internal bool CanLoadMoreExecute() {
			if(IsLoadMoreEnabled && LoadMoreCommand == null)
				return true;
			return IsLoadMoreEnabled && LoadMoreCommand != null && LoadMoreCommand.CanExecute(null);
		}

		/// <summary>
		/// Only the change to false is pushed, which ends the native refresh indicator; setting
		/// true does nothing here.
		/// </summary>
		void OnIsRefreshingChanged() {
			if (!IsRefreshing)
				GridView?.EndRefreshing();
		}

		void OnIsUpdateLockedChanged() {
			EndUpdateCore();
		}
		void OnSelectionModeChanged() {
			UpdateSelectionStrategy();
		}

		void OnGroupRowTemplateChanged() {
			GridView?.UpdateRows();
		}

		void OnColumnHeaderContentTemplateChanged() {
			GridView?.UpdateHeaderSettings(this);
		}

		void OnTotalSummaryTemplateChanged() {
			UpdateTotalSummaryPanel();
		}

		void OnGroupCaptionTemplateChanged() {
			GridView?.UpdateRows();
		}

		void OnScrollBarVisibilityChanged() {
			GridView?.UpdateAppearance(this);
		}
		#endregion
		/// <summary>
		/// IsLoaded is cleared first so that column updates triggered during setup return early.
		/// The selection strategy exists before any controller event can call into it. The sorting
		/// manager built here gets IsLoaded false and is re-created in OnParentSet once the control
		/// is attached.
		/// </summary>
		public DataGridView() {
			this.IsLoaded = false;
			UpdateSelectionStrategy();
			dataController = new GridDataController();
			dataController.SelectionChanged += OnDataControllerSelectionChanged;
			dataController.DataChanged += OnDataControllerDataChanged;
			dataController.CalculateCustomSummary += OnDataControllerCalculateCustomSummary;
			dataController.GroupCollapsing += OnDataControllerGroupCollapsing;
			dataController.GroupCollapsed += OnDataControllerGroupCollapsed;
			dataController.GroupExpanding += OnDataControllerGroupExpanding;
			dataController.GroupExpanded += OnDataControllerGroupExpanded;
			dataController.CloseEditing += OnDataControllerCloseEditing;
			dataController.GroupsCollectionChanged += OnDataControllerGroupsCollectionChanged;
			SortingColumnManager = SortingColumnManager.Create(Columns, dataController, SortMode, IsLoaded);
			InitFiltering();
			InitSummaries();
			InitStyles();
			ThemeLoader.Instance.LoadTheme();
		}
		/// <summary>
		/// Moves the LayoutChanged subscription and the binding context from the old layout to the
		/// new one. Visible columns are recomputed in between, so columns whose Row or Column fall
		/// outside the new layout's definitions drop out.
		/// </summary>
		private void OnAdvancedColumnLayoutChanged(AdvancedColumnLayout oldColumnLayout) {
			if(oldColumnLayout != null) {
				oldColumnLayout.LayoutChanged -= OnAdvancedColumnLayoutChanged;
				oldColumnLayout.BindingContext = null;
			}
			OnLayoutChangedCore();
			if(AdvancedColumnLayout != null) {
				AdvancedColumnLayout.BindingContext = BindingContext;
				AdvancedColumnLayout.LayoutChanged += OnAdvancedColumnLayoutChanged;
			}
		}
		private void OnLayoutChangedCore() {
			UpdateVisibleColumns(true);
			GridView?.UpdateColumnLayout(this);
		}
		void OnAdvancedColumnLayoutChanged(object sender, EventArgs e) {
			OnLayoutChangedCore();
		}
		/// <summary>
		/// The controller stores the inverse flag, so GroupsInitiallyExpanded true becomes
		/// AreGroupsInitiallyCollapsed false.
		/// </summary>
		private void OnGroupsInitiallyExpandedPropertyChanged(bool oldValue, bool newValue) {
			if(dataController != null) {
				dataController.AreGroupsInitiallyCollapsed = !GroupsInitiallyExpanded;
			}
		}
		/// <summary>
		/// Replaces the object that reacts to selected-row changes; only None and Single are mapped
		/// to a strategy here.
		/// </summary>
		private void UpdateSelectionStrategy() {
			switch(SelectionMode) {
				case SelectionMode.None:
					selectionStrategy = new SelectionStrategyNone(this);
					break;
				case SelectionMode.Single:
					selectionStrategy = new SelectionStrategySingle(this);
					break;
			}
		}
		void UpdateSelectedItem() {
			SelectedItem = GetItem(SelectedRowHandle);
		}

		/// <summary>
		/// Returns null when the controller has no row for the handle.
		/// </summary>
		public object GetItem(int rowHandle) {
			return dataController.GetRow(rowHandle)?.DataObject;
		}
		/// <summary>
		/// A null item gives null instead of a RowData, so callers receive only rows that carry a
		/// data object.
		/// </summary>
		internal RowData GetRowData(int rowHandle) {
			object item = GetItem(rowHandle);
			if(item == null)
				return null;
			return new RowData { Item = item, RowHandle = rowHandle };
		}
		public void DeleteRow(int rowHandle) {
			dataController.DeleteRow(rowHandle);
		}
		public object GetCellValue(int rowHandle, GridColumn column) {
			return GetCellValue(rowHandle, column.FieldName);
		}
		/// <summary>
		/// The auto filter row has no data row. Its cell value comes from the matching visible
		/// column's AutoFilterValue, and only when that column allows auto filtering. A hidden
		/// column or one with auto filtering disallowed gives null.
		/// </summary>
		public object GetCellValue(int rowHandle, string fieldName) {
			if(rowHandle == AutoFilterRowHandle) {
				var column = VisibleColumns.FirstOrDefault(it => it.FieldName == fieldName);
				if(column?.AllowAutoFilter == true)
					return column.AutoFilterValue;
				return null;
			}
			return dataController.GetRow(rowHandle)?.GetFieldValue(fieldName);
		}
		public void SetCellValue(int rowHandle, GridColumn column, object value) {
			SetCellValue(rowHandle, column.FieldName, value);
		}
		public void SetCellValue(int rowHandle, string fieldName, object value) {
			SetCellValueCore(rowHandle, fieldName, value);
		}
		/// <summary>
		/// Returns the row's validation message when setting the field fails, without calling
		/// EndEditRow. Only a successful set reaches EndEditRow. Null means success or no row for
		/// the handle; the public SetCellValue ignores the result.
		/// </summary>
		string SetCellValueCore(int rowHandle, string fieldName, object value) {
			IDataSourceRow row = dataController.BeginEditRow(rowHandle);
			if(row != null) {
				string lastValidationError = row.SetFieldValue(fieldName, value);
				if(!string.IsNullOrEmpty(lastValidationError))
					return lastValidationError;
				dataController.EndEditRow(row);
			}
			return null;
		}
		public string GetCellDisplayText(int rowHandle, string fieldName) {
			object value = GetCellValue(rowHandle, fieldName);
			return GetDisplayText(value, rowHandle, fieldName);
		}
		/// <summary>
		/// Columns derived from TextColumnBase are formatted through CustomizeCellTextHelper; other
		/// values go straight to Convert.ToString, and null becomes an empty string. Any exception,
		/// from the column lookup or from formatting, falls back to the raw value if it is a string
		/// and to null otherwise.
		/// </summary>
		internal string GetDisplayText(object value, int rowHandle, string fieldName) {
			try {
				GridColumn column = Columns[fieldName];
				if(column is TextColumnBase)
					value = CustomizeCellTextHelper.Format(value, rowHandle, column, this);
				return value != null ? Convert.ToString(value) : string.Empty;
			} catch {
				return (value as string);
			}
		}
		public string GetCellDisplayText(int rowHandle, GridColumn column) {
			return GetCellDisplayText(rowHandle, column.FieldName);
		}
		/// <summary>
		/// Asks the controller for the group value directly, while GetGroupValue reads ObjectValue
		/// from the group info and gives null for a handle that is not a group.
		/// </summary>
		public object GetGroupDisplayValue(int groupRowHandle) {
			return dataController.GetGroupValue(groupRowHandle);
		}
		public object GetGroupValue(int groupRowHandle) {
			return dataController.GetGroupInfo(groupRowHandle)?.ObjectValue;
		}
		public bool IsGroupCollapsed(int groupRowHandle) {
			IGroupInfo group = dataController.GetGroupInfo(groupRowHandle);
			if(group == null)
				return false;
			return group.IsCollapsed;
		}
		public int GetChildRowCount(int groupRowHandle) {
			IGroupInfo group = dataController.GetGroupInfo(groupRowHandle);
			if(group == null)
				return 0;
			return group.RowCount;
		}
		/// <summary>
		/// Child rows of a group have consecutive handles. For a group with FirstRowHandle 10 and
		/// RowCount 3, child indexes 0 to 2 map to handles 10 to 12, while index 3 or -1 gives
		/// InvalidRowHandle.
		/// </summary>
		public int GetChildRowHandle(int groupRowHandle, int childIndex) {
			if(childIndex < 0) return InvalidRowHandle;
			IGroupInfo group = dataController.GetGroupInfo(groupRowHandle);
			if(group == null || childIndex >= group.RowCount)
				return InvalidRowHandle;
			return group.FirstRowHandle + childIndex;
		}
		/// <summary>
		/// Group summary values are stored in the same order as GroupSummaries, so the item's
		/// position in that collection selects the value. An item not in the collection, or a
		/// handle with no group, gives null.
		/// </summary>
		public object GetGroupSummaryValue(int groupRowHandle, GridColumnSummary summaryItem) {
			IGroupInfo group = dataController.GetGroupInfo(groupRowHandle);
			int index = GroupSummaries.IndexOf(summaryItem);
			if(group == null || index <= -1) return null;
			return group.Summaries[index].SummaryValue;
		}
		public bool IsGrouped { get { return dataController.IsGrouped; } }
		/// <summary>
		/// Only column flags are changed here; no native refresh is issued directly by this method
		/// or by ClearSorting.
		/// </summary>
		public void ClearGrouping() {
			foreach(GridColumn col in this.Columns) {
				col.IsGrouped = false;
			}
		}
		public void ClearSorting() {
			foreach(GridColumn col in this.Columns) {
				col.SortOrder = ColumnSortOrder.None;
			}
		}
		public void GroupBy(GridColumn column) {
			if(column == null) return;
			if(CanGroupByColumn(column))
				column.IsGrouped = true;
		}
		public void GroupBy(string fieldName) {
			GroupBy(Columns[fieldName]);
		}
		/// <summary>
		/// The shorter overloads pass sort index 0, and those without an order pass Ascending. A
		/// null column, including an unknown field name, is ignored.
		/// </summary>
		public void SortBy(GridColumn column, ColumnSortOrder sortOrder, int sortIndex) {
			if(column == null) return;
			column.SortOrder = sortOrder;
			column.SortIndex = sortIndex;
		}
		public void SortBy(GridColumn column, ColumnSortOrder sortOrder) {
			SortBy(column, sortOrder, 0);
		}
		public void SortBy(GridColumn column) {
			SortBy(column, ColumnSortOrder.Ascending);
		}
		public void SortBy(string fieldName) {
			SortBy(Columns[fieldName], ColumnSortOrder.Ascending);
		}
		public int GetSourceRowIndex(int rowHandle) {
			return dataController.GetSourceRowIndex(rowHandle);
		}
		public int GetRowHandle(int sourceRowIndex) {
			return dataController.GetRowHandle(sourceRowIndex);
		}
		void OnRowHeightChanged(double oldValue, double newValue) {
			GridView?.UpdateRowSettings(this);
		}
		/// <summary>
		/// Refuses to group by the only visible column. When ShowGroupedColumns is false,
		/// IsColumnVisibleInHeaders would hide it and leave no header columns.
		/// </summary>
		internal virtual bool CanGroupByColumn(GridColumn groupingColumn) {
			if(VisibleColumns.Count == 1 && VisibleColumns[0] == groupingColumn) return false;
			return true;
		}
		private bool IsLoaded { get; set; }
		public int RowCount { get { return dataController.RowCount; } }
		public int GroupCount { get { return dataController.GroupCount; } }
		public int VisibleRowCount { get { return dataController.VisibleRowCount; } }
		/// <summary>
		/// Null until a sorting manager exists.
		/// </summary>
		internal GridColumn GroupColumn {
			get {
				if(SortingColumnManager == null)
					return null;
				return SortingColumnManager.GroupColumn;
			}
		}

		/// <summary>
		/// Ignored while locked. During a filter update with the auto filter row selected, the
		/// controller is forced back to that handle. If the handles already match, only the
		/// strategy is notified, since assigning the same value would not raise a property change.
		/// Otherwise the controller's row is copied into SelectedRowHandle.
		/// </summary>
		void OnDataControllerSelectionChanged(object sender, EventArgs e) {
			if(IsLocked(false)) return;
			if(updateRowHandleFromFilter && SelectedRowHandle == DataGridView.AutoFilterRowHandle) {
				dataController.SelectedRow = SelectedRowHandle;
				return;
			}
			if(SelectedRowHandle == dataController.SelectedRow) {
				selectionStrategy.OnSelectedRowHandleChanged(SelectedRowHandle);
				return;
			}
			SelectedRowHandle = dataController.SelectedRow;
		}
		/// <summary>
		/// An editor open in the auto filter row is kept when the controller asks to close editing,
		/// so filter input is not interrupted.
		/// </summary>
		void OnDataControllerCloseEditing(object sender, EventArgs e) {
			if(IsEditing && currentEditRowViewModel.CellIndex.RowHandle == DataGridView.AutoFilterRowHandle) return;
			CloseEditor(false);
		}
		void OnDataControllerGroupsCollectionChanged(object sender, EventArgs e) {
			GridView?.UpdateRows();
		}
		/// <summary>
		/// Grouping changes are handled even while locked, because grouped columns can leave the
		/// headers. Sorting refreshes headers and rows. A deleted row closes the editor only if it
		/// is the row being edited, then falls through to a full row refresh. A changed row updates
		/// only its own visible index.
		/// </summary>
		void OnDataControllerDataChanged(object sender, GridDataControllerDataChangedEventArgs args) {
			if(args.ChangeType == GridDataControllerDataChangedType.GroupingChanged) {
				CloseEditor(false);
				UpdateVisibleColumns(true);
				selectionStrategy.OnSelectedRowHandleChanged(SelectedRowHandle);
				return;
			}
			if(args.ChangeType == GridDataControllerDataChangedType.SortingChanged) {
				if(IsLocked(false)) return;
				CloseEditor(false);
				GridView?.UpdateHeaders(this);
				UpdateRowsInNative();
				return;
			}
			if(IsLocked(false)) return;
			if(args.ChangeType == GridDataControllerDataChangedType.DataSourceRowDeleted) {
				if(currentEditRowViewModel?.DataSourceRow.RowHandle == args.RowHandle) {
					CloseEditor(false);
				}
			}
			if(args.ChangeType == GridDataControllerDataChangedType.DataSourceRowChanged) {
				GridView?.UpdateRow(GetVisibleIndexByRowHandle(args.RowHandle));
				return;
			}
			UpdateRowsInNative();
		}

		void OnDataControllerCalculateCustomSummary(object sender, CustomSummaryEventArgs e) {
			CalculateCustomSummary?.Invoke(this, e);
		}

		void OnDataControllerGroupCollapsing(object sender, RowAllowEventArgs e) {
			RaiseGroupCollapsing(e);
		}
		void OnDataControllerGroupCollapsed(object sender, RowEventArgs e) {
			RaiseGroupCollapsed(e);
		}
		void OnDataControllerGroupExpanding(object sender, RowAllowEventArgs e) {
			RaiseGroupExpanding(e);
		}

		void OnDataControllerGroupExpanded(object sender, RowEventArgs e) {
			RaiseGroupExpanded(e);
		}

		GridColumnCollection CreateColumns() {
			return new GridColumnCollection();
		}
		/// <summary>
		/// After rows are rebuilt, the native focus is moved to the selected row's current visible
		/// index, because grouping or collapsing shifts visible indexes.
		/// </summary>
		void UpdateRowsInNative() {
			GridView?.UpdateRows();
			GridView?.SetFocusedRowIndex(GetVisibleIndexByRowHandle(SelectedRowHandle));
		}

		/// <summary>
		/// Both this and UnsubscribeColumnsEvents do nothing when no column collection is set.
		/// </summary>
		void SubscribeColumnsEvents() {
			if(columns == null) return;
			columns.CollectionChanged += OnColumnsCollectionChanged;
			columns.ColumnPropertyChanged += OnColumnPropertyChanged;
		}
		void UnsubscribeColumnsEvents() {
			if(columns == null) return;
			columns.CollectionChanged -= OnColumnsCollectionChanged;
			columns.ColumnPropertyChanged -= OnColumnPropertyChanged;
		}

		void SubscribeSwipeItemsEvents(SwipeItemCollection collection) {
			if(collection == null) return;
			collection.CollectionChanged += OnSwipeItemsCollectionChanged;
		}
		void UnsubscribeSwipeItemsEvents(SwipeItemCollection collection) {
			if(collection == null) return;
			collection.CollectionChanged -= OnSwipeItemsCollectionChanged;
		}

		/// <summary>
		/// Handlers on the current unbound source are removed before it is replaced. When any
		/// column is unbound, the adapter built for the items is wrapped in
		/// UnboundColumnsDataSource, which receives the current column set before it is handed to
		/// the controller.
		/// </summary>
		private void AttachDataSource(object newDataSource) {
			UnsubscribeDataSourceEvents();
			if(newDataSource != null) {
				IGridDataSource dataSource = TryCreateDataSource(newDataSource);
				if(HasUnboundFields()) {
					UnboundColumnsDataSource unboundDataSource = new UnboundColumnsDataSource(dataSource);
					unboundDataSource.UpdateUnboundFields(Columns);
					SubscribeDataSourceEventsCore(unboundDataSource);
					dataSource = unboundDataSource;
				}
				dataController.DataSource = dataSource;
			} else {
				dataController.DataSource = null;
			}
			SubscribeDataSourceEvents();
		}

		/// <summary>
		/// The factory picks an adapter for the given items object; the result may be null.
		/// </summary>
		IGridDataSource TryCreateDataSource(object newDataSource) {
			IGridDataSource dataSource = GridDataSourceProviderFactory.Instance.Create(newDataSource);
			if(dataSource != null) return dataSource;
			return null;
		}
		bool HasUnboundFields() {
			foreach(GridColumn column in Columns) {
				if(column.IsUnbound) return true;
			}
			return false;
		}

		void SubscribeDataSourceEvents() {
			UnboundColumnsDataSource dataSource = dataController.DataSource as UnboundColumnsDataSource;
			if(dataSource == null) return;
			SubscribeDataSourceEventsCore(dataSource);
		}
		void SubscribeDataSourceEventsCore(UnboundColumnsDataSource dataSource) {
			dataSource.CreateUnboundFieldFunction += OnCreateUnboundFieldFunction;
			dataSource.CreateUnboundFieldSetter += OnCreateUnboundFieldSetter;
		}
		void UnsubscribeDataSourceEvents() {
			UnboundColumnsDataSource dataSource = dataController.DataSource as UnboundColumnsDataSource;
			if(dataSource == null) return;
			dataSource.CreateUnboundFieldFunction -= OnCreateUnboundFieldFunction;
			dataSource.CreateUnboundFieldSetter -= OnCreateUnboundFieldSetter;
		}
		/// <summary>
		/// If the current source is not a wrapper, ItemsSource is attached again so a wrapper is
		/// built when unbound columns now exist; otherwise the existing wrapper just reloads its
		/// fields.
		/// </summary>
		void UpdateUnboundFields() {
			UnboundColumnsDataSource dataSource = dataController.DataSource as UnboundColumnsDataSource;
			if(dataSource == null) {
				AttachDataSource(ItemsSource);
				return;
			}
			dataSource.UpdateUnboundFields(Columns);
		}

		/// <summary>
		/// A column-supplied function takes priority. Without one, each row's value comes from the
		/// custom unbound data event. An unknown field name leaves Function unset.
		/// </summary>
		void OnCreateUnboundFieldFunction(object sender, CreateUnboundFieldFunctionEventArgs e) {
			GridColumn column = columns[e.FieldName];
			if(column != null) {
				e.Function = column.CreateUnboundFieldFunction();
				if(e.Function == null) {
					e.Function = row => {
						return RaiseGetCustomUnboundColumnData(row, column);
					};
				}
			}
		}
		void OnCreateUnboundFieldSetter(object sender, CreateUnboundFieldFunctionEventArgs e) {
			GridColumn column = columns[e.FieldName];
			if(column != null) {
				e.Setter = (row, value) => {
					RaiseSetCustomUnboundColumnData(row, column, value);
				};
			}
		}
		/// <summary>
		/// The editor is committed first; the sort order changes only when that leaves no editor
		/// open.
		/// </summary>
		internal void TapInHeader(GridColumn column) {
			this.CloseEditor(true);
			if(!IsEditing)
				ChangeColumnSorting(column);
		}
		/// <summary>
		/// Stops if the open editor cannot be closed; otherwise the group row under the tapped
		/// visible index toggles between collapsed and expanded.
		/// </summary>
		internal void TapInGroupRow(int visibleIndex) {
			if(!AllowGroupCollapse) return;
			if(!this.CloseEditor(true)) return;
			int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
			if(dataController.IsGroupCollapsed(rowHandle))
				ExpandGroupRow(rowHandle);
			else
				CollapseGroupRow(rowHandle);
		}
		/// <summary>
		/// Each allowed tap cycles the order None, Ascending, Descending, then back to None.
		/// </summary>
		internal void ChangeColumnSorting(GridColumn column) {
			if(column == null) return;
			if(!GetActualColumnAllowSort(column)) return;
			if(column.SortOrder == ColumnSortOrder.None)
				column.SortOrder = ColumnSortOrder.Ascending;
			else if(column.SortOrder == ColumnSortOrder.Ascending)
				column.SortOrder = ColumnSortOrder.Descending;
			else column.SortOrder = ColumnSortOrder.None;
		}
		/// <summary>
		/// A column left at Default takes the grid-level AllowSort value.
		/// </summary>
		private bool GetActualColumnAllowSort(GridColumn column) {
			if(column.AllowSort == DevExpress.Utils.DefaultBoolean.Default)
				return this.AllowSort;
			return column.AllowSort.Value();
		}
		IGridView GridView { get; set; }
		/// <summary>
		/// The native renderer registers itself here; until it does, all native updates are
		/// skipped.
		/// </summary>
		internal void SetGridView(IGridView gridView) {
			GridView = gridView;
		}
		public void ScrollToRow(int rowHandle) {
			GridView?.ScrollToRow(GetVisibleIndexByRowHandle(rowHandle));
		}
		public void ScrollToColumn(int columnIndex) {
			GridView?.ScrollToColumn(columnIndex);
		}
		public void ScrollToColumn(GridColumn gridColumn) {
			ScrollToColumn(GetVisibleColumnIndex(gridColumn));
		}
		bool IsColumnVisibleInHeaders(GridColumn column) {
			return !column.IsGrouped || ShowGroupedColumns;
		}
		/// <summary>
		/// Group operations refresh native rows at once because the set of visible rows changes.
		/// </summary>
		public void ExpandGroupRow(int rowHandle) {
			this.dataController.ExpandGroup(rowHandle);
			UpdateRowsInNative();
		}
		public void CollapseGroupRow(int rowHandle) {
			this.dataController.CollapseGroup(rowHandle);
			UpdateRowsInNative();
		}
		public void ExpandAllGroups() {
			this.dataController.ExpandAllGroups();
			UpdateRowsInNative();
		}
		public void CollapseAllGroups() {
			this.dataController.CollapseAllGroups();
			UpdateRowsInNative();
		}
		/// <summary>
		/// Fixed-start columns go first and fixed-end columns last, with the separator on the
		/// boundary columns. For example, A(Start), B, C(End), D(Start) becomes A, D, B, C, with D
		/// and C flagged. The native rebuild happens only when the list changed or a notification
		/// is forced; while locked, the new list is stored but the rebuild is skipped.
		/// </summary>
		void UpdateVisibleColumns(bool raiseNotificationToNative = false) {
			if(!IsLoaded) return;
			ForceCloseEditor();
			TryAutoGenerateColumns();
			List<GridColumn> visibleColumns = new List<GridColumn>();
			List<GridColumn> fixedLeftColumns = new List<GridColumn>();
			List<GridColumn> fixedRightColumns = new List<GridColumn>();
			int count = columns.Count;
			for(int i = 0; i < count; i++) {
				GridColumn column = columns[i];
				column.HasFixedSeparator = false;
				if(column.IsVisible && IsColumnVisibleInHeaders(column) && IsColumnVisibleInAdvancedLayout(column)) {
					if(column.FixedStyle == FixedStyle.Start) {
						fixedLeftColumns.Add(column);
						continue;
					}
					if(column.FixedStyle == FixedStyle.End) {
						fixedRightColumns.Add(column);
						continue;
					}
					visibleColumns.Add(column);
				}
			}
			if(fixedLeftColumns.Count > 0)
				fixedLeftColumns[fixedLeftColumns.Count - 1].HasFixedSeparator = true;
			if(fixedRightColumns.Count > 0)
				fixedRightColumns[0].HasFixedSeparator = true;
			visibleColumns.InsertRange(0, fixedLeftColumns);
			visibleColumns.AddRange(fixedRightColumns);
			if(!ListHelper.AreEqual(this.visibleColumns, visibleColumns) || raiseNotificationToNative) {
				this.visibleColumns = visibleColumns;
				if(IsLocked(true)) return;
				GridView?.Rebuild(this);
			}
		}
		/// <summary>
		/// Tries to commit the edit first and discards it only if the commit fails, so no editor
		/// survives a column rebuild.
		/// </summary>
		void ForceCloseEditor() {
			if(!this.CloseEditor(true))
				this.CloseEditor(false);
		}
		/// <summary>
		/// With a layout that has 2 row definitions, a column with Row 2 or Row -1 is hidden; the
		/// same range check applies to Column.
		/// </summary>
		bool IsColumnVisibleInAdvancedLayout(GridColumn column) {
			if(AdvancedColumnLayout == null)
				return true;
			if(column.Row < 0 || column.Row >= AdvancedColumnLayout.RowDefinitions.Count)
				return false;
			if(column.Column < 0 || column.Column >= AdvancedColumnLayout.ColumnDefinitions.Count)
				return false;
			return true;
		}
		void TryAutoGenerateColumns() {
			if(this.AutoGenerateColumnsMode == DataGrid.AutoGenerateColumnsMode.None) return;
			if(autoGeneratedColumns != null) return;
			UnsubscribeColumnsEvents();
			try {
				switch(AutoGenerateColumnsMode) {
					case AutoGenerateColumnsMode.AddNew:
						if(columns.Count == 0)
							AppendAutoGeneratedColumns();
						else autoGeneratedColumns = new List<GridColumn>();
						break;
					case AutoGenerateColumnsMode.Add:
						AppendAutoGeneratedColumns();
						break;
					case AutoGenerateColumnsMode.Replace:
						columns.Clear();
						AppendAutoGeneratedColumns();
						break;
				}
			} finally {
				SubscribeColumnsEvents();
			}
			foreach(GridColumn column in Columns) {
				column.IsParentReadOnly = IsReadOnly;
			}
			UpdateUnboundFields();
			UpdateVisibleColumns(true);
		}
		/// <summary>
		/// Removes from the end so RemoveAt does not shift indexes that have not been checked yet.
		/// </summary>
		void ResetAutoGeneratedColumns() {
			UnsubscribeColumnsEvents();
			try {
				autoGeneratedColumns = null;
				for(int i = columns.Count - 1; i >= 0; i--) {
					if(columns[i].IsAutoGenerated)
						columns.RemoveAt(i);
				}
			} finally {
				SubscribeColumnsEvents();
			}
		}
		/// <summary>
		/// A null result from the controller is stored as an empty list so generation is not
		/// retried. Generated columns whose field already exists are skipped, and the
		/// auto-generating event can reject each one.
		/// </summary>
		void AppendAutoGeneratedColumns() {
			if(autoGeneratedColumns != null) return;
			autoGeneratedColumns = dataController.GenerateColumns();
			if(autoGeneratedColumns == null) {
				autoGeneratedColumns = new List<GridColumn>();
				return;
			}
			int count = autoGeneratedColumns.Count;
			for(int i = 0; i < count; i++) {
				GridColumn column = autoGeneratedColumns[i];
				if(Columns[column.FieldName] != null) continue;
				if(RaiseAutoGeneratingColumn(column))
					Columns.Add(column);
			}
		}
		bool ICustomCellTextProvider.CanCustomize {
			get { return customizeCellDisplayText != null; }
		}
		/// <summary>
		/// Without a subscriber the formatted text passes through unchanged. Otherwise the handler
		/// sees the value and formatted text and may replace DisplayText.
		/// </summary>
		string ICustomCellTextProvider.Customize(object value, string formattedText, int rowHandle, GridColumn column) {
			if(!((ICustomCellTextProvider)this).CanCustomize) return formattedText;
			CustomizeCellDisplayTextEventArgs e = new CustomizeCellDisplayTextEventArgs();
			e.DisplayText = formattedText;
			e.Index = new CellIndex(rowHandle, column.FieldName);
			e.Value = value;
			RaiseCustomizeCellDisplayText(e);
			return e.DisplayText;
		}

		/// <summary>
		/// Gaining a parent marks the control loaded, builds the visible columns, and re-creates
		/// the sorting manager with IsLoaded true before applying grouping and sorting and
		/// resetting selection. Losing the parent leaves IsLoaded true.
		/// </summary>
		protected override void OnParentSet() {
			if(Parent != null) {
				IsLoaded = true;
				UpdateVisibleColumns(false);
				SortingColumnManager = SortingColumnManager.Create(Columns, dataController, SortMode, IsLoaded);
				SortingColumnManager.GroupAndSortData();
				ResetSelection();
			}
			base.OnParentSet();
		}
		
	}
}
