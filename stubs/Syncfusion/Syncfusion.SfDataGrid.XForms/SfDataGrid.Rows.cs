// Stand-in for Syncfusion.SfDataGrid.XForms.SfDataGrid (not served): building the row views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public partial class SfDataGrid
    {
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var column in Columns)
            {
                column.BindingContext = BindingContext;
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent != null && !_loaded)
            {
                // Raised once the view is up, when the page has hooked GridLoaded.
                _loaded = true;
                Device.BeginInvokeOnMainThread(() => GridLoaded?.Invoke(this, new GridLoadedEventArgs()));
            }
        }

        private void OnColumnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(GridColumn.IsHidden))
            {
                Refresh();
            }
        }

        /// <summary>A refresh that a row-height handler starts while the rows are being built is dropped: the one running builds them all.</summary>
        private bool _refreshing;

        private void Refresh()
        {
            if (View.IsInDeferRefresh || _refreshing)
            {
                return;
            }
            _refreshing = true;
            try
            {
                Build();
            }
            finally
            {
                _refreshing = false;
            }
        }

        private void Build()
        {
            foreach (var column in Columns)
            {
                column.BindingContext = BindingContext;
                column.PropertyChanged -= OnColumnPropertyChanged;
                column.PropertyChanged += OnColumnPropertyChanged;
            }
            var items = (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            View.Records.Clear();
            View.Records.AddRange(items);
            var columns = Columns.Count > 0 || !AutoGenerateColumns || items.Count == 0
                ? Columns.Where(c => !c.IsHidden).ToList()
                : items[0].GetType().GetProperties().Select(p => (GridColumn)new GridTextColumn { MappingName = p.Name }).ToList();
            _rows.Children.Clear();
            _rowItems.Clear();
            foreach (var stacked in StackedHeaderRows)
            {
                AddRow(null, stacked.StackedColumns.Select(s => new Label { Text = s.Text, FontSize = s.TextSize, FontAttributes = s.FontAttribute }), HeaderRowHeight);
            }
            if (HeaderRowHeight > 0)
            {
                AddRow(null, columns.Select(CreateHeaderCell), HeaderRowHeight);
            }
            if (GroupColumnDescriptions.Count == 0)
            {
                foreach (var item in items)
                {
                    AddRecordRow(item, columns);
                }
                return;
            }
            var description = GroupColumnDescriptions[0];
            foreach (var group in items.GroupBy(i => GroupKey(i, description)))
            {
                var caption = new Label { Text = CaptionText(group.Key, group.ToList(), description), FontAttributes = GridStyle.GetCaptionSummaryFontAttribute() };
                AddRow(new GroupRow(group.Key), new[] { caption }, RowHeight);
                if (AutoExpandGroups != _toggledGroups.Contains(group.Key ?? string.Empty))
                {
                    foreach (var item in group)
                    {
                        AddRecordRow(item, columns);
                    }
                }
            }
        }

        private void AddRecordRow(object item, List<GridColumn> columns)
        {
            var args = new QueryRowHeightEventArgs { RowIndex = _rowItems.Count, Height = RowHeight };
            args.DataRow = new DataRowBase { RowIndex = args.RowIndex, RowData = item };
            QueryRowHeight?.Invoke(this, args);
            var style = new QueryRowStyleEventArgs { RowIndex = args.RowIndex, RowData = item };
            QueryRowStyle?.Invoke(this, style);
            var cells = columns.Select(c => CreateCell(c, item)).ToList();
            foreach (var label in cells.OfType<Label>().Where(l => style.Handled && style.Style.ForegroundColor != Color.Default))
            {
                label.TextColor = style.Style.ForegroundColor;
            }
            AddRow(item, cells, args.Handled ? args.Height : RowHeight);
        }

        private void AddRow(object rowItem, IEnumerable<View> cells, double height)
        {
            var rowIndex = _rowItems.Count;
            _rowItems.Add(rowItem);
            var row = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0, HeightRequest = height };
            foreach (var cell in cells)
            {
                row.Children.Add(cell);
            }
            if (rowItem != null)
            {
                if (!(rowItem is GroupRow))
                {
                    row.BindingContext = rowItem;
                }
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => SendRowTapped(rowIndex);
                row.GestureRecognizers.Add(tap);
            }
            _rows.Children.Add(row);
        }

        private View CreateHeaderCell(GridColumn column)
        {
            if (column.HeaderTemplate != null)
            {
                return CreateTemplated(column.HeaderTemplate, BindingContext) ?? new Label();
            }
            var label = new Label
            {
                FontAttributes = column.HeaderFontAttribute,
                FontSize = column.HeaderCellTextSize,
                HorizontalTextAlignment = column.HeaderTextAlignment,
                TextColor = GridStyle.GetHeaderForegroundColor(),
                Margin = column.Padding
            };
            label.SetBinding(Label.TextProperty, new Binding(nameof(GridColumn.HeaderText), source: column) { TargetNullValue = column.MappingName });
            SetWidth(label, column);
            return label;
        }

        private View CreateCell(GridColumn column, object item)
        {
            CurrentColumn = column;
            if (column.CellTemplate != null)
            {
                var view = CreateTemplated(column.CellTemplate, item) ?? new Label();
                SetWidth(view, column);
                return view;
            }
            var label = new Label
            {
                FontSize = column.CellTextSize,
                HorizontalTextAlignment = column.TextAlignment,
                LineBreakMode = column.LineBreakMode,
                TextColor = GridStyle.GetRecordForegroundColor(),
                Margin = column.Padding
            };
            if (column.DisplayBinding != null)
            {
                label.SetBinding(Label.TextProperty, Copy(column.DisplayBinding));
            }
            else if (!string.IsNullOrEmpty(column.MappingName))
            {
                var format = string.IsNullOrEmpty(column.Format) ? null : "{0:" + column.Format + "}";
                label.SetBinding(Label.TextProperty, new Binding(column.MappingName, stringFormat: format));
            }
            SetWidth(label, column);
            return label;
        }

        private View CreateTemplated(DataTemplate template, object item)
        {
            if (template is DataTemplateSelector selector)
            {
                template = selector.SelectTemplate(item, this);
            }
            var content = template?.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View;
            if (view != null)
            {
                view.BindingContext = item;
            }
            return view;
        }

        private static void SetWidth(View view, GridColumn column)
        {
            if (!double.IsNaN(column.Width))
            {
                view.WidthRequest = column.Width;
            }
            else if (!double.IsNaN(column.MinimumWidth))
            {
                view.MinimumWidthRequest = column.MinimumWidth;
            }
        }

        private static BindingBase Copy(BindingBase binding)
        {
            if (binding is Binding b)
            {
                return new Binding(b.Path, b.Mode, b.Converter, b.ConverterParameter, b.StringFormat, b.Source)
                {
                    TargetNullValue = b.TargetNullValue,
                    FallbackValue = b.FallbackValue
                };
            }
            return binding;
        }

        private static object GroupKey(object item, GroupColumnDescription description)
        {
            if (description.Converter != null)
            {
                return description.Converter.Convert(item, typeof(object), null, CultureInfo.CurrentCulture);
            }
            return item?.GetType().GetProperty(description.ColumnName ?? string.Empty)?.GetValue(item);
        }

        private string CaptionText(object key, IList items, GroupColumnDescription description)
        {
            var summary = CaptionSummaryRow;
            if (summary != null && summary.Title != null)
            {
                var title = summary.Title;
                foreach (var column in summary.SummaryColumns)
                {
                    title = title.Replace("{" + column.Name + "}", column.Compute(items));
                }
                return title.Replace("{Key}", key?.ToString());
            }
            return (GroupCaptionTextFormat ?? "{Key}")
                .Replace("{ColumnName}", description.ColumnName)
                .Replace("{Key}", key?.ToString())
                .Replace("{ItemsCount}", items.Count.ToString());
        }

        private sealed class GroupRow
        {
            public GroupRow(object key)
            {
                Key = key;
            }

            public object Key { get; }
        }
    }
}
