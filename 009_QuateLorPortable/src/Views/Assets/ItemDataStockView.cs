using Xamarin.Forms;

namespace QuateLor.Portable.Views.Assets
{
    /// <summary>
    /// A grid cell showing one text: its colour, horizontal position, font family and size are bindable.
    /// </summary>
    public class ItemDataStockView : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(ItemDataStockView), null, propertyChanged: (b, o, n) => ((ItemDataStockView)b)._label.Text = (string)n);
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(ItemDataStockView), Color.Black, propertyChanged: (b, o, n) => ((ItemDataStockView)b)._label.TextColor = (Color)n);
        public static readonly BindableProperty HorizontalProperty =
            BindableProperty.Create(nameof(Horizontal), typeof(LayoutOptions), typeof(ItemDataStockView), LayoutOptions.Start, propertyChanged: (b, o, n) => ((ItemDataStockView)b)._label.HorizontalOptions = (LayoutOptions)n);
        public static readonly BindableProperty FontProperty =
            BindableProperty.Create(nameof(Font), typeof(object), typeof(ItemDataStockView), null, propertyChanged: (b, o, n) => ((ItemDataStockView)b)._label.FontFamily = n is OnPlatform<string> font ? (string)font : n as string);
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(ItemDataStockView), 14d, propertyChanged: (b, o, n) => ((ItemDataStockView)b)._label.FontSize = (double)n);

        private readonly Label _label = new Label { VerticalOptions = LayoutOptions.CenterAndExpand, FontSize = 14 };

        public ItemDataStockView()
        {
            Padding = new Thickness(5, 1);
            BackgroundColor = Color.White;
            Content = _label;
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public LayoutOptions Horizontal
        {
            get => (LayoutOptions)GetValue(HorizontalProperty);
            set => SetValue(HorizontalProperty, value);
        }

        public object Font
        {
            get => GetValue(FontProperty);
            set => SetValue(FontProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }
    }
}
