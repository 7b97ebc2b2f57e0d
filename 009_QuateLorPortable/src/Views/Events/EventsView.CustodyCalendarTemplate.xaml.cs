/*
 * Builds in code the row template for a list: each row is a ViewCell whose Grid shows a stock
 * code, a thin vertical rule, a title and a next-arrow icon, with a thin horizontal rule beneath.
 * Tapping a row runs a command taken from the binding context of ltvCustodyCalendar and passes it
 * the row's own item. The code label's font comes from FindStaticResource, which looks in this
 * view's resources before the application's.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Events
{
    public partial class EventsView : ContentView
    {
        private DataTemplate CreateEventItemTemplate()
        {
            // The factory runs once for each cell the list creates, so every row gets its own
            // gesture recognizer and views.
            return new DataTemplate(() =>
            {
                var tapGesture = new TapGestureRecognizer();
                // The row's BindingContext is its item, so the command is reached through
                // ltvCustodyCalendar's BindingContext instead.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ltvCustodyCalendar));
                // The path "." passes the whole bound item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                var grid = new Grid
                {
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Padding = new Thickness(10, 0, 10, 0),
                    Margin = new Thickness(0)
                };
                grid.GestureRecognizers.Add(tapGesture);

                // With a 400-wide row, 10 padding on each side leaves 380, and 380 - 80 - 0.5 - 10
                // leaves 289.5 for the star title column.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
                // Row 0 is a fixed 70 and holds all the content; row 1 keeps the default height
                // and holds only the horizontal rule.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70) });
                grid.RowDefinitions.Add(new RowDefinition());

                var stockCodeLabel = new Label
                {
                    FontSize = 15,
                    FontFamily = (string)FindStaticResource("FontHelvBold"),
                    TextColor = Color.FromRgb(4, 79, 162),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                stockCodeLabel.SetBinding(Label.TextProperty, new Binding("StockCode"));
                Grid.SetColumn(stockCodeLabel, 0);
                Grid.SetRow(stockCodeLabel, 0);
                grid.Children.Add(stockCodeLabel);

                var verticalSeparator = new Label
                {
                    Margin = new Thickness(0, 10, 0, 10),
                    WidthRequest = 0.5,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Silver
                };
                Grid.SetColumn(verticalSeparator, 1);
                Grid.SetRow(verticalSeparator, 0);
                grid.Children.Add(verticalSeparator);

                // Long titles wrap to at most three lines, then end with an ellipsis.
                var titleLabel = new Label
                {
                    MaxLines = 3,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Start,
                    Margin = new Thickness(20, 0, 10, 0)
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                Grid.SetColumn(titleLabel, 2);
                Grid.SetRow(titleLabel, 0);
                grid.Children.Add(titleLabel);

                var nextIcon = new SvgCachedImage
                {
                    WidthRequest = 8,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
                };
                Grid.SetColumn(nextIcon, 3);
                Grid.SetRow(nextIcon, 0);
                grid.Children.Add(nextIcon);

                var horizontalSeparator = new Label
                {
                    HeightRequest = 0.5,
                    BackgroundColor = Color.Silver,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, 0, 0, 0)
                };
                Grid.SetRow(horizontalSeparator, 1);
                // Spanning all four columns makes the rule run the full row width under the
                // content.
                Grid.SetColumnSpan(horizontalSeparator, 4);
                grid.Children.Add(horizontalSeparator);

                return new ViewCell { View = grid };
            });
        }

        /// <summary>
        /// Uses the view's own Resources when they hold the key, otherwise indexes
        /// Application.Current.Resources, which throws if the key is absent there too.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
