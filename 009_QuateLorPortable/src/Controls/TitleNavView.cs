using System.Windows.Input;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Title bar content: the page title and up to two icons on the right. Source2 is a plain
    /// icon shown while IsVisibleSource2 is set; a tap on the Source3 icon runs Source3Command.
    /// </summary>
    public class TitleNavView : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(TitleNavView), null);

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(
            nameof(FontSize), typeof(double), typeof(TitleNavView), 17d);

        public static readonly BindableProperty Source2Property = BindableProperty.Create(
            nameof(Source2), typeof(string), typeof(TitleNavView), null, propertyChanged: OnIconChanged);

        public static readonly BindableProperty IsVisibleSource2Property = BindableProperty.Create(
            nameof(IsVisibleSource2), typeof(bool), typeof(TitleNavView), true, propertyChanged: OnIconChanged);

        public static readonly BindableProperty Source3Property = BindableProperty.Create(
            nameof(Source3), typeof(string), typeof(TitleNavView), null, propertyChanged: OnIconChanged);

        public static readonly BindableProperty Source3CommandProperty = BindableProperty.Create(
            nameof(Source3Command), typeof(ICommand), typeof(TitleNavView), null);

        private readonly SvgCachedImage _icon2;
        private readonly SvgCachedImage _icon3;

        public TitleNavView()
        {
            var title = new Label
            {
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            title.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));

            _icon2 = NewIcon();
            _icon3 = NewIcon();
            _icon3.AutomationId = "Source3";
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Source3Command), source: this));
            _icon3.GestureRecognizers.Add(tap);

            var bar = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 0, 15, 0),
                Spacing = 20,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            bar.Children.Add(title);
            bar.Children.Add(_icon2);
            bar.Children.Add(_icon3);
            Content = bar;
            UpdateIcons();
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public string Source2
        {
            get { return (string)GetValue(Source2Property); }
            set { SetValue(Source2Property, value); }
        }

        public bool IsVisibleSource2
        {
            get { return (bool)GetValue(IsVisibleSource2Property); }
            set { SetValue(IsVisibleSource2Property, value); }
        }

        public string Source3
        {
            get { return (string)GetValue(Source3Property); }
            set { SetValue(Source3Property, value); }
        }

        public ICommand Source3Command
        {
            get { return (ICommand)GetValue(Source3CommandProperty); }
            set { SetValue(Source3CommandProperty, value); }
        }

        private static SvgCachedImage NewIcon()
        {
            return new SvgCachedImage
            {
                WidthRequest = 22,
                HeightRequest = 22,
                VerticalOptions = LayoutOptions.Center
            };
        }

        private static void OnIconChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((TitleNavView)bindable).UpdateIcons();
        }

        private void UpdateIcons()
        {
            // Icons are "resource://…" names of embedded SVGs; an icon without one stays hidden.
            var converter = new FFImageLoading.Forms.ImageSourceConverter();
            _icon2.Source = (ImageSource)converter.ConvertFromInvariantString(Source2);
            _icon2.IsVisible = IsVisibleSource2 && _icon2.Source != null;
            _icon3.Source = (ImageSource)converter.ConvertFromInvariantString(Source3);
            _icon3.IsVisible = _icon3.Source != null;
        }
    }
}
