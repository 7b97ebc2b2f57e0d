/*
 * Builds in code the list cell for one economic news item. The cell is a grid with three columns
 * and two rows: the middle column stacks labels bound to the item's title, publication date and
 * source, the right column holds a chevron icon, and a thin bottom row holds a full-width
 * separator. Tapping the cell runs a command taken from the list's binding context and passes it
 * the item.
 */
using System.Diagnostics.CodeAnalysis;
using QuateLor.Portable.Models;
using FFImageLoading.Svg.Forms;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.News
{
    public partial class NewsView : ContentView
    {
        private ViewCell CreateNewsItemCell()
        {
            // Any platform other than iOS or Android gets zero padding.
            var grid = new Grid
            {
                Padding = Device.RuntimePlatform == Device.iOS
                    ? new Thickness(13, 8, 8, 0)
                    : Device.RuntimePlatform == Device.Android
                        ? new Thickness(12, 8, 8, 0)
                        : new Thickness()
            };
            // Column 0 has zero width, column 1 takes all remaining star-sized width for the text,
            // and column 2 is fixed at 8 for the icon.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8) });
            grid.RowDefinitions.Add(new RowDefinition());
            // The 0.5-unit second row gives the separator its hairline height.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5) });

            var tapGesture = new TapGestureRecognizer();
            // Binding to ListEconomicNews reaches the list's own BindingContext, because the
            // cell's context is the news item and has no such command.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ListEconomicNews));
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
            titleLabel.SetBinding(Label.TextProperty, "Title");
            textStack.Children.Add(titleLabel);

            var dateLabel = new Label
            {
                FontSize = 12,
                FontFamily = (string)FindResource("SfFontFamilyLight"),
                TextColor = Color.FromHex("#044FA2"),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            dateLabel.SetBinding(Label.TextProperty, "DatePub");
            textStack.Children.Add(dateLabel);

            var sourceLabel = new Label
            {
                FontSize = 12,
                FontFamily = (string)FindResource("SfFontFamilyLight")
            };
            sourceLabel.SetBinding(Label.TextProperty, "Source");
            textStack.Children.Add(sourceLabel);

            grid.Children.Add(textStack);

            var nextIcon = new SvgCachedImage
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
            };
            Grid.SetColumn(nextIcon, 2);
            grid.Children.Add(nextIcon);

            var separator = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)FindResource("ColorFENNEVOLightGray")
            };
            Grid.SetRow(separator, 1);
            // Spanning all three columns draws the separator across the full cell width.
            Grid.SetColumnSpan(separator, 3);
            grid.Children.Add(separator);

            return new ViewCell { View = grid };
        }

        /// <summary>
        /// Looks up a resource in this view's dictionary first and then in the application's. The
        /// application indexer throws if neither dictionary holds the key.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
