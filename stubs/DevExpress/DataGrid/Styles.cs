// Stand-in for the grid's appearance classes (DevExpress.XamarinForms.DataGrid, not served): the font, colour, border
// and padding settings of headers, cells, group rows, total summaries and swipe items, which notify their owner grid.
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataGrid.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid
{
    public abstract class StyleBase : Element
    {
        public static readonly BindableProperty BackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<StyleBase, Color>(s => s.BackgroundColor, Color.Default, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty FontColorProperty = BindingUtils.Instance.CreateBindableProperty<StyleBase, Color>(s => s.FontColor, Color.Default, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty FontSizeProperty = BindingUtils.Instance.CreateBindableProperty<StyleBase, double>(s => s.FontSize, -1d, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty FontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<StyleBase, string>(s => s.FontFamily, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty FontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<StyleBase, FontAttributes>(s => s.FontAttributes, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty TextDecorationsProperty = BindingUtils.Instance.CreateBindableProperty<StyleBase, TextDecorations>(s => s.TextDecorations, propertyChanged: OnStyleChanged);

        protected StyleBase(IStyledElement owner)
        {
            Owner = owner;
        }

        protected IStyledElement Owner { get; }

        public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }

        public Color FontColor { get => (Color)GetValue(FontColorProperty); set => SetValue(FontColorProperty, value); }

        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }

        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }

        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }

        public TextDecorations TextDecorations { get => (TextDecorations)GetValue(TextDecorationsProperty); set => SetValue(TextDecorationsProperty, value); }

        /// <summary>A copy with every property that is set on this one.</summary>
        public StyleBase Clone()
        {
            var copy = CreateCopy();
            foreach (var property in Properties)
            {
                if (IsSet(property))
                {
                    copy.SetValue(property, GetValue(property));
                }
            }
            return copy;
        }

        protected abstract StyleBase CreateCopy();

        protected virtual BindableProperty[] Properties => new[] { BackgroundColorProperty, FontColorProperty, FontSizeProperty, FontFamilyProperty, FontAttributesProperty, TextDecorationsProperty };

        protected abstract void NotifyOwner();

        protected static void OnStyleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((StyleBase)bindable).NotifyOwner();
        }
    }

    public abstract class RowStyleBase : StyleBase
    {
        public static readonly BindableProperty BorderColorProperty = BindingUtils.Instance.CreateBindableProperty<RowStyleBase, Color>(s => s.BorderColor, Color.Default, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty BottomBorderColorProperty = BindingUtils.Instance.CreateBindableProperty<RowStyleBase, Color>(s => s.BottomBorderColor, Color.Default, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty HorizontalLineThicknessProperty = BindingUtils.Instance.CreateBindableProperty<RowStyleBase, double>(s => s.HorizontalLineThickness, -1d, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty PaddingProperty = BindingUtils.Instance.CreateBindableProperty<RowStyleBase, Thickness>(s => s.Padding, propertyChanged: OnStyleChanged);

        protected RowStyleBase(IStyledElement owner)
            : base(owner)
        {
        }

        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }

        public Color BottomBorderColor { get => (Color)GetValue(BottomBorderColorProperty); set => SetValue(BottomBorderColorProperty, value); }

        public double HorizontalLineThickness { get => (double)GetValue(HorizontalLineThicknessProperty); set => SetValue(HorizontalLineThicknessProperty, value); }

        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        protected override BindableProperty[] Properties => new[] { BackgroundColorProperty, FontColorProperty, FontSizeProperty, FontFamilyProperty, FontAttributesProperty,
            TextDecorationsProperty, BorderColorProperty, BottomBorderColorProperty, HorizontalLineThicknessProperty, PaddingProperty };
    }

    public class CellStyle : RowStyleBase
    {
        public static readonly BindableProperty SelectionColorProperty = BindingUtils.Instance.CreateBindableProperty<CellStyle, Color>(s => s.SelectionColor, Color.Default, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty SelectionFontColorProperty = BindingUtils.Instance.CreateBindableProperty<CellStyle, Color>(s => s.SelectionFontColor, Color.Default, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty ImagePaddingProperty = BindingUtils.Instance.CreateBindableProperty<CellStyle, Thickness>(s => s.ImagePadding, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty CheckBoxPaddingProperty = BindingUtils.Instance.CreateBindableProperty<CellStyle, Thickness>(s => s.CheckBoxPadding, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty CheckBoxColorProperty = BindingUtils.Instance.CreateBindableProperty<CellStyle, Color>(s => s.CheckBoxColor, Color.Default, propertyChanged: OnStyleChanged);
        public static readonly BindableProperty CheckedCheckBoxColorProperty = BindingUtils.Instance.CreateBindableProperty<CellStyle, Color>(s => s.CheckedCheckBoxColor, Color.Default, propertyChanged: OnStyleChanged);

        public CellStyle()
            : this(null)
        {
        }

        public CellStyle(IStyledElement owner)
            : base(owner)
        {
        }

        public Color SelectionColor { get => (Color)GetValue(SelectionColorProperty); set => SetValue(SelectionColorProperty, value); }

        public Color SelectionFontColor { get => (Color)GetValue(SelectionFontColorProperty); set => SetValue(SelectionFontColorProperty, value); }

        public Thickness ImagePadding { get => (Thickness)GetValue(ImagePaddingProperty); set => SetValue(ImagePaddingProperty, value); }

        public Thickness CheckBoxPadding { get => (Thickness)GetValue(CheckBoxPaddingProperty); set => SetValue(CheckBoxPaddingProperty, value); }

        public Color CheckBoxColor { get => (Color)GetValue(CheckBoxColorProperty); set => SetValue(CheckBoxColorProperty, value); }

        public Color CheckedCheckBoxColor { get => (Color)GetValue(CheckedCheckBoxColorProperty); set => SetValue(CheckedCheckBoxColorProperty, value); }

        protected override BindableProperty[] Properties => new[] { BackgroundColorProperty, FontColorProperty, FontSizeProperty, FontFamilyProperty, FontAttributesProperty,
            TextDecorationsProperty, BorderColorProperty, BottomBorderColorProperty, HorizontalLineThicknessProperty, PaddingProperty, SelectionColorProperty,
            SelectionFontColorProperty, ImagePaddingProperty, CheckBoxPaddingProperty, CheckBoxColorProperty, CheckedCheckBoxColorProperty };

        protected override StyleBase CreateCopy()
        {
            return new CellStyle(Owner);
        }

        protected override void NotifyOwner()
        {
            Owner?.OnCellStyleChanged();
        }
    }

    public class ColumnHeaderStyle : RowStyleBase
    {
        public ColumnHeaderStyle()
            : this(null)
        {
        }

        public ColumnHeaderStyle(IStyledElement owner)
            : base(owner)
        {
        }

        protected override StyleBase CreateCopy()
        {
            return new ColumnHeaderStyle(Owner);
        }

        protected override void NotifyOwner()
        {
            Owner?.OnColumnHeaderStyleChanged();
        }
    }

    public class GroupRowStyle : RowStyleBase
    {
        public GroupRowStyle()
            : this(null)
        {
        }

        public GroupRowStyle(IStyledElement owner)
            : base(owner)
        {
        }

        protected override StyleBase CreateCopy()
        {
            return new GroupRowStyle(Owner);
        }

        protected override void NotifyOwner()
        {
            Owner?.OnGroupRowStyleChanged();
        }
    }

    public class TotalSummaryStyle : RowStyleBase
    {
        public TotalSummaryStyle()
            : this(null)
        {
        }

        public TotalSummaryStyle(IStyledElement owner)
            : base(owner)
        {
        }

        protected override StyleBase CreateCopy()
        {
            return new TotalSummaryStyle(Owner);
        }

        protected override void NotifyOwner()
        {
            Owner?.OnTotalSummaryStyleChanged();
        }
    }

    public class SwipeItemStyle : StyleBase
    {
        public static readonly BindableProperty WidthProperty = BindingUtils.Instance.CreateBindableProperty<SwipeItemStyle, double>(s => s.Width, -1d, propertyChanged: OnStyleChanged);

        public SwipeItemStyle()
            : this(null)
        {
        }

        public SwipeItemStyle(IStyledElement owner)
            : base(owner)
        {
        }

        public double Width { get => (double)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }

        protected override BindableProperty[] Properties => new[] { BackgroundColorProperty, FontColorProperty, FontSizeProperty, FontFamilyProperty, FontAttributesProperty,
            TextDecorationsProperty, WidthProperty };

        protected override StyleBase CreateCopy()
        {
            return new SwipeItemStyle(Owner);
        }

        protected override void NotifyOwner()
        {
            Owner?.OnSwipeItemStyleChanged();
        }
    }
}
