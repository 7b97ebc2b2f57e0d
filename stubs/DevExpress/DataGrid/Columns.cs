// Stand-in for the grid's column classes (DevExpress.XamarinForms.DataGrid, not served): a column names a field of
// the items, has a caption, width, sort and group state, and makes the cell editor; the template column shows cells
// through a DataTemplate over CellData, the text column as text.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.Editors;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid
{
    public abstract class GridColumn : BindableObject
    {
        public static readonly BindableProperty FieldNameProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(c => c.FieldName);
        public static readonly BindableProperty CaptionProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(c => c.Caption);
        public static readonly BindableProperty WidthProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, double>(c => c.Width, -1d);
        public static readonly BindableProperty MinWidthProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, double>(c => c.MinWidth, -1d);
        public static readonly BindableProperty IsVisibleProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, bool>(c => c.IsVisible, true);
        public static readonly BindableProperty IsReadOnlyProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, bool>(c => c.IsReadOnly);
        public static readonly BindableProperty SortOrderProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, ColumnSortOrder>(c => c.SortOrder);
        public static readonly BindableProperty SortIndexProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, int>(c => c.SortIndex, -1);
        public static readonly BindableProperty IsGroupedProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, bool>(c => c.IsGrouped);
        public static readonly BindableProperty AllowSortProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, DefaultBoolean>(c => c.AllowSort, DefaultBoolean.Default);
        public static readonly BindableProperty FixedStyleProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, FixedStyle>(c => c.FixedStyle);
        public static readonly BindableProperty DisplayFormatProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(c => c.DisplayFormat);
        public static readonly BindableProperty HorizontalContentAlignmentProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, TextAlignment>(c => c.HorizontalContentAlignment);
        public static readonly BindableProperty PaddingProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, Thickness>(c => c.Padding);
        public static readonly BindableProperty BackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, Color>(c => c.BackgroundColor, Color.Default);
        public static readonly BindableProperty AutoFilterValueProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, object>(c => c.AutoFilterValue);

        public string FieldName { get => (string)GetValue(FieldNameProperty); set => SetValue(FieldNameProperty, value); }

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }

        public double Width { get => (double)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }

        public double MinWidth { get => (double)GetValue(MinWidthProperty); set => SetValue(MinWidthProperty, value); }

        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }

        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }

        public ColumnSortOrder SortOrder { get => (ColumnSortOrder)GetValue(SortOrderProperty); set => SetValue(SortOrderProperty, value); }

        public int SortIndex { get => (int)GetValue(SortIndexProperty); set => SetValue(SortIndexProperty, value); }

        public bool IsGrouped { get => (bool)GetValue(IsGroupedProperty); set => SetValue(IsGroupedProperty, value); }

        public DefaultBoolean AllowSort { get => (DefaultBoolean)GetValue(AllowSortProperty); set => SetValue(AllowSortProperty, value); }

        public FixedStyle FixedStyle { get => (FixedStyle)GetValue(FixedStyleProperty); set => SetValue(FixedStyleProperty, value); }

        public string DisplayFormat { get => (string)GetValue(DisplayFormatProperty); set => SetValue(DisplayFormatProperty, value); }

        public TextAlignment HorizontalContentAlignment { get => (TextAlignment)GetValue(HorizontalContentAlignmentProperty); set => SetValue(HorizontalContentAlignmentProperty, value); }

        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }

        public object AutoFilterValue { get => GetValue(AutoFilterValueProperty); set => SetValue(AutoFilterValueProperty, value); }

        public bool AllowAutoFilter { get; set; } = true;

        public bool ImmediateUpdateAutoFilter { get; set; }

        public ColumnGroupInterval GroupInterval { get; set; }

        public FilterMode FilterMode { get; set; } = FilterMode.Default;

        public string UnboundExpression { get; set; }

        public bool IsUnbound => !string.IsNullOrEmpty(UnboundExpression);

        public int Row { get; set; }

        public int Column { get; set; }

        public bool IsAutoGenerated { get; internal set; }

        internal bool HasFixedSeparator { get; set; }

        internal bool IsParentReadOnly { get; set; }

        internal bool ActualIsReadOnly => IsReadOnly || IsParentReadOnly;

        protected virtual AutoFilterCondition DefaultAutoFilterCondition => AutoFilterCondition.Like;

        protected virtual string GetDefaultDisplayText()
        {
            return "{0}";
        }

        protected virtual Type GetComparerPropertyType()
        {
            return GetComparerPropertyTypeCore();
        }

        protected Type GetComparerPropertyTypeCore()
        {
            return typeof(object);
        }

        protected virtual ColumnGroupInterval CalculateActualColumnGroupInterval()
        {
            return GroupInterval == ColumnGroupInterval.Default ? ColumnGroupInterval.Value : GroupInterval;
        }

        protected virtual TextAlignment GetDefaultHorizontalContentAlignment()
        {
            return TextAlignment.Start;
        }

        internal virtual Func<IDataSourceRow, object> CreateUnboundFieldFunction()
        {
            return null;
        }

        protected virtual VisualElement GetEditableViewCore(int rowHandle)
        {
            return new Entry();
        }

        internal virtual object GetEditValue(VisualElement editableView)
        {
            return (editableView as Entry)?.Text;
        }

        internal virtual void OnOpenEditableView(VisualElement editableView)
        {
            editableView.Focus();
        }

        protected virtual void SetupEditableViewCommon(VisualElement editableView, int rowHandle)
        {
            SetHorizontalAlignment(editableView, HorizontalContentAlignment);
        }

        protected virtual void SetupEditableViewSpecific(VisualElement editableView, int rowHandle)
        {
        }

        protected virtual void SetupEditableViewForAutoFilter(VisualElement editableView)
        {
        }

        protected virtual void UpdateEditableViewAppearanceCommon(VisualElement editableView, CellStyle cellStyle)
        {
        }

        protected virtual void UpdateEditableViewAppearanceSpecific(VisualElement editableView, CellStyle cellStyle)
        {
        }

        internal virtual void UpdateEditableViewContent(VisualElement editableView, object value)
        {
            if (editableView is Entry entry)
            {
                entry.Text = value?.ToString();
            }
        }

        internal virtual void SetHorizontalAlignment(VisualElement editableView, TextAlignment alignment)
        {
            if (editableView is Entry entry)
            {
                entry.HorizontalTextAlignment = alignment;
            }
        }

        /// <summary>The editor's value changed; the grid reads it when the editor closes.</summary>
        protected void OnValueChanged(object sender, EventArgs e)
        {
            EditorValueChanged?.Invoke(sender, e);
        }

        /// <summary>The auto-filter editor's value changed: it becomes the column's filter value.</summary>
        protected void OnEditorValueChanged(VisualElement editableView)
        {
            AutoFilterValue = GetEditValue(editableView);
        }

        internal event EventHandler EditorValueChanged;
    }

    /// <summary>A column whose cells show text, with the text's font settings.</summary>
    public abstract class TextColumnBase : GridColumn
    {
        public static readonly BindableProperty FontColorProperty = BindingUtils.Instance.CreateBindableProperty<TextColumnBase, Color>(c => c.FontColor, Color.Default);
        public static readonly BindableProperty FontSizeProperty = BindingUtils.Instance.CreateBindableProperty<TextColumnBase, double>(c => c.FontSize, -1d);
        public static readonly BindableProperty FontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<TextColumnBase, string>(c => c.FontFamily);
        public static readonly BindableProperty FontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<TextColumnBase, FontAttributes>(c => c.FontAttributes);
        public static readonly BindableProperty TextDecorationsProperty = BindingUtils.Instance.CreateBindableProperty<TextColumnBase, TextDecorations>(c => c.TextDecorations);

        public Color FontColor { get => (Color)GetValue(FontColorProperty); set => SetValue(FontColorProperty, value); }

        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }

        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }

        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }

        public TextDecorations TextDecorations { get => (TextDecorations)GetValue(TextDecorationsProperty); set => SetValue(TextDecorationsProperty, value); }
    }

    /// <summary>A column of plain text cells.</summary>
    public class TextColumn : TextColumnBase
    {
    }

    /// <summary>A column whose cells are built from CellTemplate, each bound to its CellData.</summary>
    public class TemplateColumn : GridColumn
    {
        public static readonly BindableProperty CellTemplateProperty = BindingUtils.Instance.CreateBindableProperty<TemplateColumn, DataTemplate>(c => c.CellTemplate);

        public DataTemplate CellTemplate { get => (DataTemplate)GetValue(CellTemplateProperty); set => SetValue(CellTemplateProperty, value); }
    }

    /// <summary>A column whose editor picks one of a list's items.</summary>
    public abstract class PickerColumn : TextColumnBase
    {
        public System.Collections.IEnumerable ItemsSource { get; set; }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        internal System.Collections.IList ActualValues => ItemsSource?.Cast<object>().ToList() ?? new System.Collections.Generic.List<object>();
    }

    /// <summary>The grid's columns; a column's property change is reported with it as the sender.</summary>
    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
        public event PropertyChangedEventHandler ColumnPropertyChanged;

        public GridColumn this[string fieldName] => GetColumnByFieldName(fieldName);

        public GridColumn GetColumnByFieldName(string fieldName)
        {
            return this.FirstOrDefault(c => c.FieldName == fieldName);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            foreach (GridColumn column in e.OldItems ?? new GridColumn[0])
            {
                column.PropertyChanged -= OnColumnPropertyChanged;
            }
            foreach (GridColumn column in e.NewItems ?? new GridColumn[0])
            {
                column.PropertyChanged += OnColumnPropertyChanged;
            }
            base.OnCollectionChanged(e);
        }

        private void OnColumnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ColumnPropertyChanged?.Invoke(sender, e);
        }
    }

    public enum FixedStyle
    {
        None,
        Start,
        End
    }
}
