// Stand-in for the grid's Android renderer (DevExpress.XamarinForms.DataGrid.Android and its native grid, not
// served): it draws a DataGridView as plain Xamarin.Forms views, registered for the grid with Xamarin.Forms'
// Registrar as renderers are. A header line with the visible columns' captions, then one row per visible row: its
// cells (a template column's CellTemplate over the cell's CellData, a text column's field as text), a "▲" that drags
// the row onto the one above when row drag-and-drop is on, a tap on the row as the grid's row tap; then "Load more"
// while load-more is enabled. It redraws whenever the grid asks (IGridView).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.XamarinForms.DataGrid.Internal;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DevExpress.XamarinForms.DataGrid
{
    public class DataGridViewRenderer : ContentView, IRegisterable, IGridView
    {
        private readonly DataGridView _grid;
        private readonly StackLayout _rows = new StackLayout { Spacing = 0 };
        private readonly Button _loadMore = new Button { Text = "Load more" };
        private bool _refreshQueued;

        public DataGridViewRenderer(DataGridView grid)
        {
            _grid = grid;
            Parent = grid;
            _loadMore.Clicked += (s, e) =>
            {
                if (!_grid.IsRefreshing && _grid.CanLoadMoreExecute())
                {
                    _grid.StartLoadMore();
                    UpdateLoadMoreButton();
                }
            };
            Content = _rows;
            grid.SetGridView(this);
            Refresh();
        }

        /// <summary>The grid's items, whose rows this view shows.</summary>
        public IEnumerable ItemsSource => _grid.ItemsSource as IEnumerable;

        [ModuleInitializer]
        internal static void Register()
        {
            Registrar.Registered.Register(typeof(DataGridView), typeof(DataGridViewRenderer));
        }

        public void Rebuild(DataGridView grid)
        {
            QueueRefresh();
        }

        public void UpdateRows()
        {
            QueueRefresh();
        }

        public void UpdateRow(int visibleIndex)
        {
            QueueRefresh();
        }

        public void UpdateHeaders(DataGridView grid)
        {
            QueueRefresh();
        }

        public void UpdateHeaderSettings(DataGridView grid)
        {
            QueueRefresh();
        }

        public void UpdateColumnLayout(DataGridView grid)
        {
            QueueRefresh();
        }

        public void UpdateLoadMore(bool enabled)
        {
            QueueRefresh();
        }

        public void EndRefreshing()
        {
            UpdateLoadMoreButton();
        }

        /// <summary>Rows move without animation: the move is done at once.</summary>
        public void MoveRow(int fromVisibleIndex, int toVisibleIndex, Action completion)
        {
            completion?.Invoke();
            QueueRefresh();
        }

        /// <summary>This device has no in-place editors; the grid stays out of editing.</summary>
        public bool OpenInplaceEditor(EditRowViewModel model, int visibleIndex, int columnIndex)
        {
            return false;
        }

        public bool CloseInplaceEditor(bool applyChanges)
        {
            return true;
        }

        public void SetFocusedRowIndex(int visibleIndex)
        {
        }

        public void ScrollToRow(int visibleIndex)
        {
        }

        public void ScrollToColumn(int columnIndex)
        {
        }

        public void UpdatePullToRefresh(bool enabled)
        {
        }

        public void UpdateAllowCascadeUpdate(bool allow)
        {
        }

        public void UpdateAllowVirtualHorizontalScrolling(bool allow)
        {
        }

        public void UpdateAppearance(DataGridView grid)
        {
        }

        public void UpdateGridStyle(DataGridView grid)
        {
        }

        public void UpdateRowSettings(DataGridView grid)
        {
        }

        public void UpdateSwipeItemsAppearance(DataGridView grid)
        {
        }

        public void UpdateTotalSummaries()
        {
        }

        public void UpdateTotalSummaryPanel(DataGridView grid)
        {
        }

        public void UpdateShouldRequestCustomCellStyle(bool value)
        {
        }

        public void UpdateShowFilterIcon(bool value)
        {
        }

        public void UpdateShowFilterRow(bool value)
        {
        }

        /// <summary>Several changes in a row are drawn once, on the main thread.</summary>
        private void QueueRefresh()
        {
            if (_refreshQueued)
            {
                return;
            }
            _refreshQueued = true;
            Device.BeginInvokeOnMainThread(() =>
            {
                _refreshQueued = false;
                Refresh();
            });
        }

        private void Refresh()
        {
            _rows.Children.Clear();
            var columns = _grid.VisibleColumns.ToList();
            if (_grid.IsColumnHeaderVisible && columns.Count > 0)
            {
                _rows.Children.Add(new Label { Text = string.Join(" | ", columns.Select(c => c.Caption ?? c.FieldName)) });
            }
            for (var index = 0; index < _grid.VisibleRowCount; index++)
            {
                var row = Row(index, columns);
                if (row != null)
                {
                    _rows.Children.Add(row);
                }
            }
            if (_grid.IsLoadMoreEnabled)
            {
                _rows.Children.Add(_loadMore);
                UpdateLoadMoreButton();
            }
        }

        private View Row(int visibleIndex, IList<GridColumn> columns)
        {
            var item = _grid.GetItem(_grid.GetRowHandleByVisibleIndex(visibleIndex));
            if (item == null)
            {
                return null;
            }
            var row = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0, BindingContext = item };
            for (var column = 0; column < columns.Count; column++)
            {
                var cell = Cell(visibleIndex, columns[column]);
                if (cell != null)
                {
                    row.Children.Add(cell);
                }
            }
            if (_grid.AllowDragDropRows && visibleIndex > 0)
            {
                var up = new Label { Text = "▲" };
                var drag = new TapGestureRecognizer();
                drag.Tapped += (s, e) => DragUp(visibleIndex);
                up.GestureRecognizers.Add(drag);
                row.Children.Add(up);
            }
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => _grid.ElementTap(visibleIndex, 0, DataGridElement.Row);
            row.GestureRecognizers.Add(tap);
            return row;
        }

        private View Cell(int visibleIndex, GridColumn column)
        {
            var data = _grid.UpdateOrCreateCellData(visibleIndex, column.FieldName, null);
            if (column is TemplateColumn template && template.CellTemplate != null)
            {
                var content = template.CellTemplate is DataTemplateSelector selector
                    ? selector.SelectTemplate(data, _grid).CreateContent()
                    : template.CellTemplate.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View;
                if (view != null)
                {
                    view.BindingContext = data;
                }
                return view;
            }
            var label = new Label { BindingContext = data };
            label.SetBinding(Label.TextProperty, new Binding("Item." + column.FieldName, stringFormat: string.IsNullOrEmpty(column.DisplayFormat) ? null : column.DisplayFormat));
            return label;
        }

        /// <summary>What a long-press drag of the row onto the row above does.</summary>
        private void DragUp(int visibleIndex)
        {
            if (_grid.CanDragRow(visibleIndex) && _grid.CanDropRow(visibleIndex, visibleIndex - 1))
            {
                _grid.Drop(visibleIndex, visibleIndex - 1);
                // A native drag leaves the row where it was dropped; the grid itself reports no move.
                QueueRefresh();
            }
        }

        private void UpdateLoadMoreButton()
        {
            _loadMore.Text = _grid.IsRefreshing ? "Loading..." : "Load more";
            _loadMore.IsEnabled = !_grid.IsRefreshing && _grid.CanLoadMoreExecute();
        }
    }
}
