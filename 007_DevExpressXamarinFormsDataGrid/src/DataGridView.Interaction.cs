/*
 * Handles user interaction with the grid: finding rows, converting between visible indexes and row
 * handles, taps and other gestures from the native view, row drag and drop, validation events,
 * in-place editing and the auto-filter row. Native gestures arrive as visible row and column
 * indexes and are converted to row handles through the data controller. A gesture may then close
 * an open editor, change the selection or open a new editor before the public events are raised.
 * Editing state is shared in IsEditing, EditColumn, currentEditRowViewModel and
 * editorInitialValue: OpenInplaceEditor sets these fields, and CloseEditor clears them or restores
 * them. BeginUpdate and EndUpdate work as a counted pair, and the native refresh or rebuild runs
 * only when IsLocked reports false.
 */
namespace DevExpress.XamarinForms.DataGrid {
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.ComponentModel;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Runtime.InteropServices;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Windows.Input;
    using global::System.Linq.Expressions;
    using DevExpress.Utils.Serializing;
    using DevExpress.XamarinForms.Core;
    using DevExpress.XamarinForms.Core.Filtering;
    using DevExpress.XamarinForms.Core.Internal;
    using DevExpress.XamarinForms.DataGrid.Internal;
    using DevExpress.XamarinForms.Editors.Internal;
    using Xamarin.Forms;

    public partial class DataGridView : View, ICustomCellTextProvider, IGridDataProvider, ICellDataProvider, IXtraSerializableLayoutEx, IXtraSupportDeserializeCollection, IStyledElement {
        #region Sync
        /// <summary>
        /// Compares with object.Equals, so a null value matches rows whose field is null and boxed
        /// values match by value. The result is the handle dataController.FindRow produces for this
        /// predicate.
        /// </summary>
        public int FindRowByValue(string fieldName, object value) {
            Predicate<IDataSourceRow> predicate = (rowData) => object.Equals(rowData.GetFieldValue(fieldName), value);
            return dataController.FindRow(predicate);
        }

        /// <summary>
        /// Matches the row whose bound data object equals item by object.Equals, so an item type
        /// that overrides Equals can match a different instance.
        /// </summary>
        public int FindRowByItem(object item) {
            Predicate<IDataSourceRow> predicate = (rowData) => object.Equals(rowData.DataObject, item);
            return dataController.FindRow(predicate);
        }

        /// <summary>
        /// Wraps the caller's predicate so it receives the bound data object rather than the
        /// internal row wrapper.
        /// </summary>
        public int FindRow(Predicate<object> predicate) {
            Predicate<IDataSourceRow> predicateWrapper = (rowData) => predicate(rowData.DataObject);
            return dataController.FindRow(predicateWrapper);
        }

        /// <summary>
        /// While the auto-filter row is shown, its number serves as both its visible index and its
        /// row handle, so it passes through unchanged. Every other index is mapped by
        /// VisibleIndexHelper using dataController.
        /// </summary>
        public int GetRowHandleByVisibleIndex(int visibleIndex) {
            if(ShowAutoFilterRow && visibleIndex == AutoFilterRowHandle) return AutoFilterRowHandle;
            return VisibleIndexHelper.GetRowHandleByVisibleIndex(visibleIndex, dataController);
        }

        /// <summary>
        /// Inverse of GetRowHandleByVisibleIndex, with the same pass-through for the auto-filter
        /// row.
        /// </summary>
        public int GetVisibleIndexByRowHandle(int rowHandle) {
            if(ShowAutoFilterRow && rowHandle == AutoFilterRowHandle) return AutoFilterRowHandle;
            return VisibleIndexHelper.GetVisibleIndexByRowHandle(rowHandle, dataController);
        }

        public int GetParentRowHandle(int rowHandle) {
            return dataController.GetParentGroupRowHandle(rowHandle);
        }

        /// <summary>
        /// Fills a cell for the native view and reuses reuseCellData when it is a CellData, so
        /// scrolling does not allocate a new object per cell. Data rows read the field from the
        /// controller row. The auto-filter row reads AutoFilterValue from the visible column with
        /// that field name. If the handle maps to no row, the cell is returned without its
        /// properties being set, so a reused cell keeps its earlier contents.
        /// </summary>
        internal CellData UpdateOrCreateCellData(int visibleIndex, string fieldName, object reuseCellData) {
            CellData cell = reuseCellData as CellData ?? new CellData();
            int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            IDataSourceRow rowData = null;
            object value;
            if(rowHandle != AutoFilterRowHandle) {
                rowData = dataController.GetRow(rowHandle);
                value = rowData?.GetFieldValue(fieldName);
            } else {
                GridColumn column = VisibleColumns.FirstOrDefault(it => it.FieldName == fieldName);
                value = column?.AutoFilterValue;
            }
            if(rowHandle == AutoFilterRowHandle || rowData is not null) {
                cell.Index = new CellIndex(rowHandle, fieldName);
                cell.Item = rowData?.DataObject;
                cell.Value = value;
                cell.IsValueChanged = false;
                // Selection is by row, so every cell of the selected row is marked selected.
                cell.IsSelected = SelectedRowHandle == rowHandle;
                cell.DisplayText = GetDisplayText(value, rowHandle, fieldName);
            }
            return cell;
        }

        /// <summary>
        /// IsRefreshing is set before notifying, so handlers and the command already see the grid
        /// refreshing. The command gets null as its parameter, and its CanExecute is not checked.
        /// </summary>
        internal void StartPullToRefresh() {
            IsRefreshing = true;
            RaisePullToRefresh();
            if(PullToRefreshCommand != null) PullToRefreshCommand.Execute(null);
        }

        /// <summary>
        /// Same order as StartPullToRefresh: IsRefreshing first, then the event, then
        /// LoadMoreCommand with a null parameter.
        /// </summary>
        internal void StartLoadMore() {
            IsRefreshing = true;
            RaiseLoadMore();
            if(LoadMoreCommand != null) LoadMoreCommand.Execute(null);
        }

        /// <summary>
        /// The controller reprocesses its data first, so the native view then reads the refreshed
        /// rows.
        /// </summary>
        public void RefreshData() {
            dataController.RefreshData();
            UpdateRowsInNative();
        }

        /// <summary>
        /// Nesting counter: each BeginUpdate is matched by one EndUpdate. A negative count is reset
        /// to zero before incrementing, so the first lock always brings it to 1.
        /// </summary>
        public void BeginUpdate() {
            if(updateLocker < 0) updateLocker = 0;
            updateLocker++;
        }

        /// <summary>
        /// The count is clamped at zero, so an unmatched EndUpdate cannot drive it negative.
        /// EndUpdateCore runs after every call but acts only when IsLocked reports false. For
        /// example, two BeginUpdate calls followed by one EndUpdate leave the count at 1.
        /// </summary>
        public void EndUpdate() {
            updateLocker--;
            if(updateLocker < 0) updateLocker = 0;
            EndUpdateCore();
        }

        /// <summary>
        /// A pending rebuild request takes the place of the lighter row and total summary update.
        /// The flag is cleared before Rebuild is called, so a new request made during the rebuild
        /// is kept for the next end of update.
        /// </summary>
        void EndUpdateCore() {
            if(IsLocked())
                return;
            if(rebuildAfterUpdate) {
                rebuildAfterUpdate = false;
                GridView?.Rebuild(this);
            } else {
                UpdateRowsInNative();
                GridView?.UpdateTotalSummaries();
            }
        }

        /// <summary>
        /// Dispatches a single tap. Header and group row taps run their own handlers and raise Tap
        /// without touching the editor or the selection. A tap outside any row closes the editor,
        /// unless the editor opens only in Default mode. For a data row the order is: close an
        /// editor open on another cell, select the row unless still editing, run RowTapCommand,
        /// raise Tap, and finally open an editor if the mode asks for one.
        /// </summary>
        internal void ElementTap(int rowVisibleIndex, int columnIndex, DataGridElement element) {
            GridColumn column = GetColumnByVisibleIndex(columnIndex);
            int rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);
            string fieldName = column?.FieldName;
            if(element == DataGridElement.Header) {
                TapInHeader(column);
                RaiseTap(rowHandle, fieldName, element);
                return;
            }
            if(element == DataGridElement.GroupRow) {
                TapInGroupRow(rowVisibleIndex);
                RaiseTap(rowHandle, fieldName, element);
                return;
            }
            if(rowHandle == InvalidRowHandle) {
                if(EditorShowMode != EditorShowMode.Default)
                    CloseEditor(applyChanges: true);
                RaiseTap(rowHandle, fieldName, element);
                return;
            }
            // The selection from before this tap is kept because the next lines change it, and
            // TapSelectedRow mode must know whether the tapped row was already selected.
            int selectedRowHandle = SelectedRowHandle;
            // Captured before closing, so a tap that only closed an editor does not immediately
            // open a new one.
            var wasEditing = IsEditing;
            CloseEditorByTapOutsideCell(rowHandle, columnIndex);
            CellIndex cell = new CellIndex(rowHandle, fieldName) { ColumnIndex = columnIndex };
            // If the editor stayed open, because the tap hit the edited cell or closing failed,
            // the selection is left unchanged.
            if(!IsEditing)
                selectionStrategy.SetSelectedRowHandle(rowHandle);
            if(RowTapCommand != null) {
                object row = GetItem(rowHandle);
                if(RowTapCommand.CanExecute(row))
                    RowTapCommand.Execute(row);
            }
            RaiseTap(rowHandle, fieldName, element);
            if(wasEditing || IsEditing)
                return;
            // && binds tighter than ||, so each mode forms its own test. In Default mode only the
            // auto-filter row opens on a single tap. TapSelectedRow needs a tap on a row that was
            // already selected before this tap.
            if( EditorShowMode == EditorShowMode.Tap ||
                EditorShowMode == EditorShowMode.TapSelectedRow && selectedRowHandle == rowHandle ||
                EditorShowMode == EditorShowMode.Default && rowHandle == AutoFilterRowHandle) {
                OpenInplaceEditor(cell);
            }
        }

        /// <summary>
        /// Only forwards the confirmed tap with its row handle and field name; no editor or
        /// selection logic runs here.
        /// </summary>
        internal void ElementTapConfirmed(int rowVisibleIndex, int columnIndex, DataGridElement element) {
            string fieldName = GetColumnByVisibleIndex(columnIndex)?.FieldName;
            int rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);
            RaiseTapConfirmed(rowHandle, fieldName, element);
        }
        /// <summary>
        /// Taps outside the data area raise DoubleTap with the original element and do nothing
        /// else. Otherwise an editor open on another cell is closed and the event is raised as a
        /// Row double tap. An editor then opens in DoubleTap mode, or always for the auto-filter
        /// row.
        /// </summary>
        internal void ElementDoubleTap(int rowVisibleIndex, int columnIndex, DataGridElement element) {
            string fieldName = GetColumnByVisibleIndex(columnIndex)?.FieldName;
            int rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);
            CellIndex cell = new CellIndex(rowHandle, fieldName) { ColumnIndex = columnIndex };
            // The first two tests group together: a negative visible index is accepted only when
            // it maps to the auto-filter row handle. A column index outside VisibleColumns always
            // counts as outside.
            if(rowVisibleIndex < 0 && rowHandle != AutoFilterRowHandle || columnIndex < 0 || VisibleColumns.Count <= columnIndex) {
                RaiseDoubleTap(cell, element);
                return;
            }
            CloseEditorByTapOutsideCell(rowHandle, columnIndex);
            // Checked after closing the editor, so an invalid cell still closes an editor open
            // elsewhere but raises no event.
            if(cell.Equals(CellIndex.InvalidIndex)) 
                return;
            RaiseDoubleTap(cell, DataGridElement.Row);
            // An editor that stayed open, for example because the double tap hit the edited cell
            // or closing failed, prevents opening another.
            if(IsEditing) 
                return;
            if(EditorShowMode == EditorShowMode.DoubleTap || rowHandle == AutoFilterRowHandle) {
                OpenInplaceEditor(cell);
            }
        }

        /// <summary>
        /// Keeps the base width values and adjusts only the heights. With an unbounded height
        /// constraint, the minimum height is reported as zero and CorrectHeightRequest decides the
        /// requested height.
        /// </summary>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint) {
            var baseResult = base.OnMeasure(widthConstraint, heightConstraint);
            var request = new Size(baseResult.Request.Width, CorrectHeightRequest(heightConstraint, baseResult.Request.Height));
            var minimum = new Size(baseResult.Minimum.Width, double.IsInfinity(heightConstraint) ? 0 : baseResult.Minimum.Height);
            return new(request, minimum);
        }
        /// <summary>
        /// Decides what height to request when measured with unlimited height, by walking up the
        /// parents. A vertical StackLayout, or a Grid parent whose row for the child is auto-sized,
        /// keeps the request and stops the walk. A ScrollView scrolling vertically or both ways met
        /// first yields 0. For example, a grid directly in a vertical ScrollView gets 0. A grid in
        /// a vertical StackLayout inside that ScrollView keeps its measured height, because the
        /// StackLayout is met first.
        /// </summary>
        double CorrectHeightRequest(double heightConstraint, double heightRequest) {
            if(!double.IsInfinity(heightConstraint)) 
                return heightRequest;
            var element = (Element)this;
            while(element != null) {
                var parent = element.Parent;
                if(parent is StackLayout layout && layout.Orientation == StackOrientation.Vertical)
                    return heightRequest;
                if(parent is Grid grid) {
                    // Grid.GetRow reads the row attached to the child element. An index outside
                    // RowDefinitions is treated as not auto-sized, and the walk continues.
                    int rowIndex = Grid.GetRow(element);
                    if(rowIndex >= 0 && rowIndex < grid.RowDefinitions.Count) { 
                        if(grid.RowDefinitions[rowIndex].Height.IsAuto)
                            return heightRequest;
                    }

                }
                if(parent is ScrollView sv) {
                    if(sv.Orientation == ScrollOrientation.Vertical || sv.Orientation == ScrollOrientation.Both)
                        return 0;
                }
                element = parent;
            }
            return heightRequest;
        }
        /// <summary>
        /// Unlike the double tap check, any negative visible index raises the event with the
        /// original element only; there is no exception for the auto-filter row. Inside the data
        /// area, an editor on another cell is closed before LongPress is raised as a Row element.
        /// </summary>
        internal void ElementLongPress(int rowVisibleIndex, int columnIndex, DataGridElement element) {
            string fieldName = GetColumnByVisibleIndex(columnIndex)?.FieldName;
            int rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);
            if(rowVisibleIndex < 0 || columnIndex < 0 || VisibleColumns.Count <= columnIndex) {
                RaiseLongPress(rowHandle, fieldName, element);
                return;
            }
            CloseEditorByTapOutsideCell(rowHandle, columnIndex);
            RaiseLongPress(rowHandle, fieldName, DataGridElement.Row);
        }
        /// <summary>
        /// Closes an open editor, applying its changes, when a gesture lands on a different cell.
        /// This happens only if the editor is not in Default mode or is editing the auto-filter
        /// row; Default-mode editors on data rows stay open. Returns CloseEditor's result, or true
        /// when nothing had to close.
        /// </summary>
        bool CloseEditorByTapOutsideCell(int rowHandle, int columnIndex) {
            if(IsEditing && (EditorShowMode != EditorShowMode.Default || currentEditRowViewModel.CellIndex.RowHandle == AutoFilterRowHandle)) {
                if(currentEditRowViewModel.CellIndex.ColumnIndex != columnIndex || currentEditRowViewModel.CellIndex.RowHandle != rowHandle) {
                    return CloseEditor(true);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null when the index maps to no row or the row has no item, so no swipe data is
        /// built for it.
        /// </summary>
        internal SwipeItemData GetSwipeItemModel(int visibleIndex, SwipeItem swipeItem) {
            int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            if(rowHandle == InvalidRowHandle)
                return null;
            object item = GetItem(rowHandle);
            if(item == null)
                return null;
            return new(swipeItem, item);
        }

        #endregion
        #region D&D
        #region public DataTemplate RowDragPreviewTemplate
        /// <summary>
        /// Checked first by CanDragRow; when it is false, no drag starts and DragRow is not raised.
        /// </summary>
        [XtraSerializableProperty]
        public bool AllowDragDropRows {
            get { return (bool)GetValue(AllowDragDropRowsProperty); }
            set { SetValue(AllowDragDropRowsProperty, value); }
        }

        /// <summary>
        /// When false, a sorted or grouped grid accepts drops only between rows with matching sort
        /// and group values. When true, the moved row is given the target's sort and group field
        /// values.
        /// </summary>
        [XtraSerializableProperty]
        public bool AllowDragDropSortedRows {
            get { return (bool)GetValue(AllowDragDropSortedRowsProperty); }
            set { SetValue(AllowDragDropSortedRowsProperty, value); }
        }
        public DataTemplate RowDragPreviewTemplate {
            get { return (DataTemplate)GetValue(RowDragPreviewTemplateProperty); }
            set { SetValue(RowDragPreviewTemplateProperty, value); }
        }
        #endregion
        #region internal DataTemplate RowDropPreviewTemplate
        internal DataTemplate RowDropPreviewTemplate {
            get { return (DataTemplate)GetValue(RowDropPreviewTemplateProperty); }
            set { SetValue(RowDropPreviewTemplateProperty, value); }
        }
        #endregion

        /// <summary>
        /// DragRow is raised from CanDragRow, DragRowOver from CanDropRow, and DropRow and
        /// CompleteRowDragDrop from Drop. Handlers of the first three can refuse through Allow.
        /// </summary>
        public event EventHandler<DragRowEventArgs> DragRow;
        public event EventHandler<DropRowEventArgs> DragRowOver;
        public event EventHandler<DropRowEventArgs> DropRow;
        public event EventHandler<CompleteRowDragDropEventArgs> CompleteRowDragDrop;

        /// <summary>
        /// Group rows never start a drag. For a data row, DragRow handlers decide through
        /// args.Allow, which keeps its default when no handler is attached.
        /// </summary>
        internal bool CanDragRow(int visibleIndex) {
            if(!AllowDragDropRows)
                return false;
            int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            if(IsGroupRow(rowHandle))
                return false;
            object item = GetItem(rowHandle);
            var args = new DragRowEventArgs(rowHandle, item);
            DragRow?.Invoke(this, args);
            return args.Allow;
        }
        /// <summary>
        /// The built-in rules of CanDropRowCore are checked first. DragRowOver handlers are
        /// consulted only when those rules pass, so handlers can refuse a drop but cannot permit
        /// one the rules reject.
        /// </summary>
        internal bool CanDropRow(int fromVisibleIndex, int visibleIndex) {
            if(!CanDropRowCore(fromVisibleIndex, visibleIndex))
                return false;
            var args = CreateDropRowEventArgs(fromVisibleIndex, visibleIndex);
            DragRowOver?.Invoke(this, args);
            return args.Allow;
        }
        /// <summary>
        /// Without AllowDragDropSortedRows, a sorted or grouped grid needs all sort and group
        /// values of both rows to match. Separately, whenever grouping is on, visible index 0 is
        /// refused whatever the other settings.
        /// </summary>
        bool CanDropRowCore(int fromVisibleIndex, int visibleIndex) {
            if(!AllowDragDropSortedRows) {
                if(dataController.HasSorting || dataController.HasGrouping) {
                    if(!HasRowsSameSortValues(fromVisibleIndex, visibleIndex))
                        return false;
                        
                }
            }
            if(dataController.HasGrouping && visibleIndex == 0) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Compares the two rows' sort and group column values key by key. For example, rows sorted
        /// by City that both hold Paris match, while Paris and Rome do not. GetSortColumnValues
        /// returns null without sorting or grouping, and the caller only reaches this when one of
        /// them is on.
        /// </summary>
        bool HasRowsSameSortValues(int fromVisibleIndex, int visibleIndex) {
            var fromRowSortValues = GetSortColumnValues(GetRowHandleByVisibleIndex(fromVisibleIndex));
            var toRowSortValues = GetSortColumnValues(GetRowHandleByVisibleIndex(visibleIndex));
            foreach(var key in fromRowSortValues.Keys) {
                if(!object.Equals(fromRowSortValues[key], toRowSortValues[key]))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Both indexes are mapped to handles, and the source item is read before any move. The
        /// move happens only when the indexes differ and no DropRow handler refused it.
        /// </summary>
        internal void Drop(int fromVisibleIndex, int visibleIndex) {
            int fromRowHandle = GetRowHandleByVisibleIndex(fromVisibleIndex);
            int toRowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            object fromItem = GetItem(fromRowHandle);
            if(fromVisibleIndex != visibleIndex) {
                var args = CreateDropRowEventArgs(fromVisibleIndex, visibleIndex);
                DropRow?.Invoke(this, args);
                if(args.Allow) {
                    MoveRowCore(fromRowHandle, toRowHandle);
                }
            }
            // Raised even when nothing moved or DropRow refused, so listeners can always clear
            // their drag state. The item is read before the move, by the source handle.
            CompleteRowDragDrop?.Invoke(this, new CompleteRowDragDropEventArgs(toRowHandle, fromItem));
        }

        /// <summary>
        /// The target's sort values and the source row are read before MoveRow is called, so both
        /// come from the state before the move. The values are written into the moved row from the
        /// callback passed to MoveRow. With AllowDragDropSortedRows off, the values are null and
        /// nothing is written.
        /// </summary>
        internal void MoveRowCore(int sourceRowHandle, int targetRowHandle) {

            int targetValuesRowHandle = GetTargetValuesRowHandle(sourceRowHandle, targetRowHandle);
            var sortColumnValues = AllowDragDropSortedRows ? GetSortColumnValues(targetValuesRowHandle) : null;

            var rowData = dataController.GetRow(sourceRowHandle);

            dataController.MoveRow(sourceRowHandle, targetRowHandle,
                () => {
                    SetSortColumnValues(sortColumnValues, rowData);
                });
        }

        /// <summary>
        /// Programmatic, animated move. It is ignored for the same row, for group rows, while
        /// another move runs, for rows with no visible index, or when CanDropRowCore refuses.
        /// DragRowOver and DropRow are not raised. areRowsMoving blocks further calls until
        /// GridView.MoveRow invokes its callback, which moves the data and then calls completion.
        /// Completion is not called when the move is ignored.
        /// </summary>
        public void MoveItem(int fromRowHandle, int toRowHandle, Action completion) {
            if(fromRowHandle == toRowHandle || areRowsMoving || IsGroupRow(fromRowHandle) || IsGroupRow(toRowHandle))
                return;
            int fromVisibleIndex = GetVisibleIndexByRowHandle(fromRowHandle);
            int toVisibleIndex = GetVisibleIndexByRowHandle(toRowHandle);
            if(fromVisibleIndex == -1 || toVisibleIndex == -1)
                return;
            if(!CanDropRowCore(fromVisibleIndex, toVisibleIndex))
                return;
            areRowsMoving = true;
            GridView.MoveRow(fromVisibleIndex, toVisibleIndex, () => {
                MoveRowCore(fromRowHandle, toRowHandle);
                areRowsMoving = false;
                completion?.Invoke();
            });
        }

        /// <summary>
        /// Chooses which row supplies the sort values for a moved row: the target itself unless it
        /// is a group row.
        /// </summary>
        int GetTargetValuesRowHandle(int sourceRowHandle, int targetRowHandle) {
            if(!IsGroupRow(targetRowHandle))
                return targetRowHandle;
            // When the drop target is a group row, the sort values are taken from the group's
            // first child. As in DataController.MoveRow, a source row coming from below (at or
            // after that child) takes the row just above it instead. For example, with source
            // handle 7 and first child 5, handle 4 is used; with source handle 2, handle 5.
            int rowHandle = GetChildRowHandle(targetRowHandle, 0);
            if(sourceRowHandle >= rowHandle) 
                rowHandle--;
            return rowHandle;
        }
        /// <summary>
        /// Collects, for one row, the value of every column with a sort index plus GroupColumn,
        /// keyed by column. Returns null when the data is neither sorted nor grouped, which
        /// SetSortColumnValues treats as nothing to copy.
        /// </summary>
        Dictionary<GridColumn, object> GetSortColumnValues(int rowHandle) {
            if(!dataController.HasSorting && !dataController.HasGrouping)
                return null;
            var dictionary = new Dictionary<GridColumn, object>();
            foreach(var col in Columns) {
                if(col.SortIndex != -1) {
                    dictionary[col] = GetCellValue(rowHandle, col);
                }
            }
            // GroupColumn gets its own entry. If it is also a sort column, the same key is
            // assigned again with the same row's value.
            if(GroupColumn != null)
                dictionary[GroupColumn] = GetCellValue(rowHandle, GroupColumn);
            return dictionary;
        }

        /// <summary>
        /// Writes each saved value into the moved row under the column's FieldName. Null means no
        /// values were captured.
        /// </summary>
        void SetSortColumnValues(Dictionary<GridColumn, object> sortColumnValues, IDataSourceRow rowData) {
            if(sortColumnValues == null)
                return;
            foreach(var key in sortColumnValues.Keys) {
                rowData.SetFieldValue(key.FieldName, sortColumnValues[key]);
            }
        }

        /// <summary>
        /// The target item is null for a group row, so handlers can tell a drop onto a group header
        /// from a drop onto a data row.
        /// </summary>
        DropRowEventArgs CreateDropRowEventArgs(int fromVisibleIndex, int visibleIndex) {
            int fromRowHandle = GetRowHandleByVisibleIndex(fromVisibleIndex);
            int toRowHandle = GetRowHandleByVisibleIndex(visibleIndex);
            object fromItem = GetItem(fromRowHandle);
            object toItem = IsGroupRow(toRowHandle) ? null : GetItem(toRowHandle);
            return new DropRowEventArgs(fromRowHandle, fromItem, toItem, toRowHandle);
        }

        #endregion
        #region Validation
        public event DataGridValidationEventHandler ValidateCell;

        /// <summary>
        /// Returns null when no handler is attached; otherwise returns the ErrorContent the
        /// handlers leave in the args. The args carry both the proposed value and the current cell
        /// value, so handlers can compare them.
        /// </summary>
        string RaiseValidateCell(object value, string fieldName, int rowHandle) {
            if(ValidateCell == null)
                return null;
            var data = new DataGridValidationEventArgs(value, GetCellValue(rowHandle, fieldName), GetItem(rowHandle), fieldName, rowHandle);
            ValidateCell(this, data);
            return data.ErrorContent;
        }

        public event ValidationErrorEventHandler ValidationError;

        /// <summary>
        /// No handler means the error text is simply not reported.
        /// </summary>
        void RaiseValidationError(string errorContent) {
            if(ValidationError != null) {
                ValidationError(this, new ValidationErrorEventArgs(errorContent));
            }
        }
        #endregion
        /// <summary>
        /// Returns null for any index outside VisibleColumns, including the negative ones that
        /// gestures use outside the cells.
        /// </summary>
        GridColumn GetColumnByVisibleIndex(int cellVisibleIndex) {
            if(VisibleColumns.Count <= cellVisibleIndex || cellVisibleIndex < 0) return null;
            return VisibleColumns[cellVisibleIndex];
        }
        /// <summary>
        /// Prefers the visible column position. When the position is missing or out of range, it
        /// falls back to Columns by field name, for cell indexes built without a position as
        /// OpenEditor builds them.
        /// </summary>
        GridColumn GetColumnByCellIndex(CellIndex cellIndex) {
            GridColumn column = GetColumnByVisibleIndex(cellIndex.ColumnIndex);
            if(column is null)
                column = Columns[cellIndex.FieldName];
            return column;
        }
        #region Editing
        /// <summary>
        /// Does nothing while another editor is open, so the caller must close that one first.
        /// </summary>
        public void OpenEditor(int rowHandle, string fieldName) {
            if(!IsEditing)
                OpenInplaceEditor(new CellIndex(rowHandle, fieldName));
        }
        /// <summary>
        /// Clears the editing state before asking the native view to close, and restores IsEditing
        /// and EditColumn if the native view refuses, so a refused close leaves the editor open. On
        /// success, the value-change subscription is removed, the edit model is dropped and the
        /// controller's edit is finished. Returns true when no editor was open.
        /// </summary>
        public bool CloseEditor(bool applyChanges) {
            if(!IsEditing)
                return true;
            // Runs before the state is cleared because it reads EditColumn and
            // currentEditRowViewModel.
            RestoreCellValueIfNeeded(applyChanges);
            GridColumn oldColumn = EditColumn;
            IsEditing = false;
            EditColumn = null;
            if(GridView != null && !GridView.CloseInplaceEditor(applyChanges)) {
                IsEditing = true;
                EditColumn = oldColumn;
                return false;
            }
            UnsubscribeEditFormValuesChangeEvent();
            currentEditRowViewModel = null;
            dataController.FinishEditing();
            return true;
        }
        /// <summary>
        /// Cancelling an auto-filter cell whose column updates its filter immediately puts back the
        /// filter value saved when the editor opened. Applied changes and other cells need no
        /// restore, and the saved value is dropped in every case.
        /// </summary>
        void RestoreCellValueIfNeeded(bool applyChanges) {
            if(!applyChanges) {
                if(currentEditRowViewModel != null && currentEditRowViewModel.CellIndex.RowHandle == AutoFilterRowHandle && EditColumn.ImmediateUpdateAutoFilter) {
                    EditColumn.AutoFilterValue = this.editorInitialValue;
                }
            }
            this.editorInitialValue = null;
        }

        /// <summary>
        /// Invalid indexes, unknown columns and read-only columns are refused, except that the
        /// auto-filter row opens even on read-only columns. The cell is scrolled into view, and
        /// IsEditing and EditColumn are set before the native editor opens. On Android the opening
        /// is queued to the main thread; elsewhere it runs directly. If the native view fails, the
        /// state is rolled back. On success the model is kept, value changes are observed, editing
        /// starts in the controller and the initial value is saved.
        /// </summary>
        void OpenInplaceEditor(CellIndex cellIndex) {
            if(cellIndex.Equals(CellIndex.InvalidIndex))
                return;
            var column = GetColumnByCellIndex(cellIndex);
            if(column == null)
                return;
            if(column.ActualIsReadOnly && cellIndex.RowHandle != AutoFilterRowHandle)
                return;
            ScrollToColumn(column);
            ScrollToRow(cellIndex.RowHandle);
            EditRowViewModel model = GetEditRowViewModel(cellIndex, true);
            // OpenEditor builds cell indexes without a column position, so the position is then
            // found by field name.
            int visibleCellIndex = cellIndex.ColumnIndex >= 0 ? cellIndex.ColumnIndex : GetVisibleColumnIndex(cellIndex.FieldName);
            IsEditing = true;
            EditColumn = column;
            Action openEditor = () => {
                if(GridView != null && GridView.OpenInplaceEditor(model, GetVisibleIndexByRowHandle(cellIndex.RowHandle), visibleCellIndex)) {
                    currentEditRowViewModel = model;
                    SubscribeEditFormValuesChangeEvent();
                    dataController.StartEditing(cellIndex.RowHandle);
                    // Saved so RestoreCellValueIfNeeded can put it back when an auto-filter edit
                    // is cancelled.
                    this.editorInitialValue = GetCellValue(cellIndex.RowHandle, column);
                } else {
                    IsEditing = false;
                    EditColumn = null;
                }
            };
            if(Device.RuntimePlatform == Device.Android)
                Device.BeginInvokeOnMainThread(openEditor);
            else
                openEditor();
        }
        /// <summary>
        /// Linear search; returns -1 when no visible column has that field name.
        /// </summary>
        int GetVisibleColumnIndex(string fieldName) {
            for(int i = 0; i < this.VisibleColumns.Count; i++) {
                if(fieldName == this.VisibleColumns[i].FieldName)
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Matches the column by reference; returns -1 when the column is not visible.
        /// </summary>
        int GetVisibleColumnIndex(GridColumn column) {
            for(int i = 0; i < this.VisibleColumns.Count; i++) {
                if(column == this.VisibleColumns[i])
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Returns null for a handle with no row, unless it is the auto-filter row, which gets a
        /// model whose DataSourceRow is null. In-place editors need only the row and the cell.
        /// Other editors also get, for every readable field, its value, an empty error and its
        /// read-only flag.
        /// </summary>
        internal EditRowViewModel GetEditRowViewModel(CellIndex cellIndex, bool inplaceEditor) {
            IDataSourceRow editorRowData = dataController.GetRow(cellIndex.RowHandle);
            if(editorRowData is null && cellIndex.RowHandle != AutoFilterRowHandle)
                return null;
            var editorRowViewModel = new EditRowViewModel(this) { CellIndex = cellIndex };
            if(!inplaceEditor) {
                foreach(var col in Columns) {
                    if(editorRowData.CanGetFieldValue(col.FieldName)) {
                        object value = editorRowData.GetFieldValue(col.FieldName);
                        editorRowViewModel.Values[col.FieldName] = value;
                        editorRowViewModel.Errors[col.FieldName] = string.Empty;
                        editorRowViewModel.ColumnReadOnly[col.FieldName] = col.ActualIsReadOnly;
                    }
                }
            }
            editorRowViewModel.DataSourceRow = editorRowData;
            return editorRowViewModel;
        }
        void SubscribeEditFormValuesChangeEvent() {
            if(this.currentEditRowViewModel != null)
                this.currentEditRowViewModel.Values.OnValueChanged += OnValueChanged;
        }
        void UnsubscribeEditFormValuesChangeEvent() {
            if(this.currentEditRowViewModel != null)
                this.currentEditRowViewModel.Values.OnValueChanged -= OnValueChanged;
        }
        /// <summary>
        /// Keeps unbound columns current while editing on an unbound-columns data source. The
        /// changed field is written through to the row, and every other unbound field is re-read so
        /// values derived from it refresh. The handler unsubscribes during the update so its own
        /// writes to Values do not re-enter it, and it resubscribes in finally even if an update
        /// throws.
        /// </summary>
        void OnValueChanged(object sender, ObservableDictionary<string, object>.ObservableDictionaryEventHandlerArgs e) {
            if(!this.IsEditing)
                return;
            if(!(dataController.DataSource is UnboundColumnsDataSource))
                return;
            UnsubscribeEditFormValuesChangeEvent();
            try {
                string changedValue = e.Key;
                // Iterates over a copy of the keys because UpdateUnboundValue can assign to Values
                // during the loop.
                foreach(var key in new List<string>(this.currentEditRowViewModel.Values.Keys)) {
                    if(key  == changedValue) 
                        SyncUnboundValue(key);
                    else {
                        GridColumn column = this.Columns[key];
                        if(column != null && column.IsUnbound)
                            UpdateUnboundValue(key);
                    }
                }
            }
            finally {
                SubscribeEditFormValuesChangeEvent();
            }
        }

        /// <summary>
        /// Writes the edited value through an EditorRowData proxy that combines the data row with
        /// the edit model's Values. Returns early when the field has no entry in Values.
        /// </summary>
        void SyncUnboundValue(string fieldName) {
            if(!(dataController.DataSource is UnboundColumnsDataSource) || !IsEditing)
                return;
            object value;
            if(!this.currentEditRowViewModel.Values.TryGetValue(fieldName, out value))
                return;
            var proxy = new EditorRowData(this.currentEditRowViewModel.DataSourceRow, this.currentEditRowViewModel.Values);
            proxy.SetFieldValue(fieldName, value);
        }
        /// <summary>
        /// Reads the field through the same kind of proxy. It assigns the value and calls Raise
        /// only when the value differs, so unchanged fields send no notification.
        /// </summary>
        void UpdateUnboundValue(string fieldName) {
            if(!(dataController.DataSource is UnboundColumnsDataSource) || !IsEditing)
                return;
            var proxy = new EditorRowData(this.currentEditRowViewModel.DataSourceRow, this.currentEditRowViewModel.Values);
            object value = proxy.GetFieldValue(fieldName);
            if(!object.Equals(value, this.currentEditRowViewModel.Values[fieldName])) {
                this.currentEditRowViewModel.Values[fieldName] = value;
                this.currentEditRowViewModel.Raise();
            }
        }
        /// <summary>
        /// Writes back only fields that were changed and whose column is not read-only, and stores
        /// any error text returned by SetFieldValue in Errors under that field. EndEditRow runs
        /// after all fields are set, even when some reported errors.
        /// </summary>
        internal void ApplyEditorResults(EditRowViewModel editRowViewModel) {
            int rowHandle = editRowViewModel.DataSourceRow.RowHandle;
            IDataSourceRow rowData = editRowViewModel.DataSourceRow ?? dataController.BeginEditRow(rowHandle);
            if(rowData == null) return;
            foreach(string fieldName in editRowViewModel.Values.Keys) {
                if(editRowViewModel.ChangedValues.Contains(fieldName) && !this.Columns.GetColumnByFieldName(fieldName).ActualIsReadOnly) {
                    object value = editRowViewModel.Values[fieldName];
                    string result = rowData.SetFieldValue(fieldName, value);
                    if(!string.IsNullOrEmpty(result))
                        editRowViewModel.Errors[fieldName] = result;
                }
            }
            dataController.EndEditRow(rowData);
        }
        #endregion
        #region Filtering

        /// <summary>
        /// Static BindableProperty callbacks that cast the sender and forward to the instance
        /// handlers below.
        /// </summary>
        static void OnShowAutoFilterRowChanged(BindableObject obj, object oldValue, object newValue) {
            ((DataGridView)obj).OnShowAutoFilterRowChanged();
        }
        static void OnShowFilterIconChanged(BindableObject obj, object oldValue, object newValue) {
            ((DataGridView)obj).OnShowFilterIconChanged();
        }
        static void OnFilterStringChanged(BindableObject obj, object oldValue, object newValue) {
            ((DataGridView)obj).OnFilterStringChanged((string)oldValue, (string)newValue);
        }
        static void OnAutoFilterRowHeightChanged(BindableObject obj, object oldValue, object newValue) {
            ((DataGridView)obj).OnAutoFilterRowHeightChanged((double)oldValue, (double)newValue);
        }
        #region FilterString
        [XtraSerializableProperty]
        public string FilterString {
            get { return (string)GetValue(FilterStringProperty); }
            set { SetValue(FilterStringProperty, value); }
        }
        /// <summary>
        /// Callers can only read this property; it is set through the private property key.
        /// </summary>
        public string ActualFilterString {
            get { return (string)GetValue(ActualFilterStringProperty); }
            private set { SetValue(ActualFilterStringPropertyKey, value); }
        }
        /// <summary>
        /// Lives in the GridFilter created by InitFiltering rather than in a bindable property, so
        /// reads and writes need that filter to exist.
        /// </summary>
        public CriteriaOperator FilterExpression {
            get { return filter.FilterExpression; }
            set { filter.FilterExpression = value; }
        }
        #endregion
        #region ShowAutoFilterRow
        [XtraSerializableProperty]
        public bool ShowAutoFilterRow {
            get { return (bool)GetValue(ShowAutoFilterRowProperty); }
            set { SetValue(ShowAutoFilterRowProperty, value); }
        }
        #endregion ShowAutoFilterRow
        #region ShowFilterIcon
        [XtraSerializableProperty]
        public bool ShowFilterIcon {
            get { return (bool)GetValue(ShowFilterIconProperty); }
            set { SetValue(ShowFilterIconProperty, value); }
        }
        #endregion ShowFilterIcon
        #region AutoFilterRowHeight
        [XtraSerializableProperty]
        public double AutoFilterRowHeight {
            get { return (double)GetValue(AutoFilterRowHeightProperty); }
            set { SetValue(AutoFilterRowHeightProperty, value); }
        }
        #endregion AutoFilterRowHeight

        /// <summary>
        /// Delegates to the filter. Turning ShowAutoFilterRow off also calls this.
        /// </summary>
        public void ClearFilter() {
            filter.ClearFilter();
        }

        /// <summary>
        /// Creates the filter over the grid's Columns and subscribes to its changes. This must
        /// happen before FilterExpression or ClearFilter is used.
        /// </summary>
        void InitFiltering() {
            filter = new GridFilter(Columns);
            SubscribeFilterEvents();
        }

        /// <summary>
        /// The flag guards against re-entry. If assigning FilterExpression leads back here through
        /// the filter's notifications, the nested call returns at once. The parsed parameters are
        /// discarded.
        /// </summary>
        void OnFilterStringChanged(string oldValue, string newValue) {
            if(lockFilterStringChanged)
                return;
            lockFilterStringChanged = true;
            try {
                this.FilterExpression = CriteriaParser.Parse(FilterString, out OperandValue[] parameters);
            }
            finally {
                lockFilterStringChanged = false;
            }
        }
        /// <summary>
        /// Paired with UnsubscribeFilterEvents; OnFilterPropertyChanged then receives the filter's
        /// property changes.
        /// </summary>
        void SubscribeFilterEvents() {
            filter.PropertyChanged += OnFilterPropertyChanged;
        }
        void UnsubscribeFilterEvents() {
            filter.PropertyChanged -= OnFilterPropertyChanged;
        }
        void OnShowFilterIconChanged() {
            GridView?.UpdateShowFilterIcon(ShowFilterIcon);
        }
        /// <summary>
        /// Hiding the row first discards any edit on it without applying it, then clears the
        /// filter, so no filter set through the row stays active. The native view is updated
        /// whether the row is being shown or hidden.
        /// </summary>
        void OnShowAutoFilterRowChanged() {
            if(!ShowAutoFilterRow) {
                if(IsEditing && currentEditRowViewModel.CellIndex.RowHandle == AutoFilterRowHandle)
                    CloseEditor(false);
                ClearFilter();
            }
            GridView?.UpdateShowFilterRow(ShowAutoFilterRow);
        }
        #endregion
    }
}
