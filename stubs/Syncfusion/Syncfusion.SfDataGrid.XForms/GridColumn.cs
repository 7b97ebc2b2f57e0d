// Stand-in for Syncfusion.SfDataGrid.XForms.GridColumn (not served): a column that shows the MappingName
// property of each row's item, through DisplayBinding or CellTemplate when they are set.
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public class GridColumn : BindableObject
    {
        public static readonly BindableProperty MappingNameProperty =
            BindableProperty.Create(nameof(MappingName), typeof(string), typeof(GridColumn));

        public static readonly BindableProperty HeaderTextProperty =
            BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(GridColumn));

        public static readonly BindableProperty HeaderTemplateProperty =
            BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(GridColumn));

        public static readonly BindableProperty CellTemplateProperty =
            BindableProperty.Create(nameof(CellTemplate), typeof(DataTemplate), typeof(GridColumn));

        public static readonly BindableProperty IsHiddenProperty =
            BindableProperty.Create(nameof(IsHidden), typeof(bool), typeof(GridColumn), false);

        public static readonly BindableProperty WidthProperty =
            BindableProperty.Create(nameof(Width), typeof(double), typeof(GridColumn), double.NaN);

        public static readonly BindableProperty MinimumWidthProperty =
            BindableProperty.Create(nameof(MinimumWidth), typeof(double), typeof(GridColumn), double.NaN);

        public static readonly BindableProperty MaximumWidthProperty =
            BindableProperty.Create(nameof(MaximumWidth), typeof(double), typeof(GridColumn), double.NaN);

        public static readonly BindableProperty PaddingProperty =
            BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(GridColumn), default(Thickness));

        public string MappingName
        {
            get => (string)GetValue(MappingNameProperty);
            set => SetValue(MappingNameProperty, value);
        }

        public string HeaderText
        {
            get => (string)GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }

        public DataTemplate HeaderTemplate
        {
            get => (DataTemplate)GetValue(HeaderTemplateProperty);
            set => SetValue(HeaderTemplateProperty, value);
        }

        public DataTemplate CellTemplate
        {
            get => (DataTemplate)GetValue(CellTemplateProperty);
            set => SetValue(CellTemplateProperty, value);
        }

        public bool IsHidden
        {
            get => (bool)GetValue(IsHiddenProperty);
            set => SetValue(IsHiddenProperty, value);
        }

        public double Width
        {
            get => (double)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }

        public double MinimumWidth
        {
            get => (double)GetValue(MinimumWidthProperty);
            set => SetValue(MinimumWidthProperty, value);
        }

        public double MaximumWidth
        {
            get => (double)GetValue(MaximumWidthProperty);
            set => SetValue(MaximumWidthProperty, value);
        }

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        public double ActualWidth => !double.IsNaN(Width) ? Width : !double.IsNaN(MinimumWidth) ? MinimumWidth : 100;

        public BindingBase DisplayBinding { get; set; }

        public string Format { get; set; }

        public TextAlignment TextAlignment { get; set; } = TextAlignment.Start;

        public TextAlignment HeaderTextAlignment { get; set; } = TextAlignment.Start;

        public string HeaderFont { get; set; }

        public FontAttributes HeaderFontAttribute { get; set; }

        public double HeaderCellTextSize { get; set; } = 14;

        public double CellTextSize { get; set; } = 14;

        public string RecordFont { get; set; }

        public bool LoadUIView { get; set; }

        public LineBreakMode LineBreakMode { get; set; } = LineBreakMode.TailTruncation;

        public ColumnSizer ColumnSizer { get; set; }

        public Style CellStyle { get; set; }
    }
}
