/*
 * Builds the row template for the market news list in code. Each row is a ViewCell whose grid
 * holds the title and publication date, a trailing arrow icon and a thin separator underneath.
 * Tapping a row runs the NewsSelectItemList command from the list's binding context and passes
 * that row's own item.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.News
{
    public partial class NewsView : ContentView
    {
        private DataTemplate CreateMarketNewsItemTemplate()
        {
            // The factory runs for each cell the list creates, so every row gets its own grid,
            // gesture and bindings instead of sharing view instances.
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                // Platforms other than iOS and Android get no padding here, so the grid keeps its
                // default padding.
                if (Device.RuntimePlatform == Device.iOS)
                    grid.Padding = new Thickness(13, 8, 8, 0);
                else if (Device.RuntimePlatform == Device.Android)
                    grid.Padding = new Thickness(12, 8, 8, 0);

                // Column 0 is zero-wide and holds nothing. The text fills the star-sized column 1,
                // and the icon gets the fixed 8-unit column 2. The second row is 0.5 high so it
                // can hold the separator line.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8) });
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5) });

                var tapGesture = new TapGestureRecognizer();
                // The binding source is ltvMarketNews because the cell's own binding context is
                // the news item, not the object that holds the command.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.NewsSelectItemList", source: ltvMarketNews));
                // The "." path passes the whole bound item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                var textStack = new StackLayout { Orientation = StackOrientation.Vertical };
                Grid.SetColumn(textStack, 1);

                var titleLabel = new Label
                {
                    MaxLines = 3,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                textStack.Children.Add(titleLabel);

                var dateLabel = new Label
                {
                    FontSize = 12,
                    FontFamily = (string)FindResource("SfFontFamilyLight"),
                    TextColor = Color.FromRgb(4, 79, 162),
                    VerticalOptions = LayoutOptions.EndAndExpand
                };
                dateLabel.SetBinding(Label.TextProperty, new Binding("DatePub"));
                textStack.Children.Add(dateLabel);

                grid.Children.Add(textStack);

                var nextIcon = new SvgCachedImage
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter()
                        .ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
                };
                Grid.SetColumn(nextIcon, 2);
                grid.Children.Add(nextIcon);

                var separator = new BoxView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = (Color)FindResource("ColorFENNEVOLightGray")
                };
                Grid.SetRow(separator, 1);
                // Spanning all three columns makes the separator run across the full width of the
                // row.
                Grid.SetColumnSpan(separator, 3);
                grid.Children.Add(separator);

                return new ViewCell { View = grid };
            });
        }
    }
}
