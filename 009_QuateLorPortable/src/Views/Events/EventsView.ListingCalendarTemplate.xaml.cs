/*
 * Builds in code the row template for the ltvListingCalendar list. Each item becomes a ViewCell
 * holding a four-column grid that shows the item's StockCode and Title, a thin vertical divider
 * between them and a next arrow at the right, with a silver line under the row. Tapping anywhere
 * on the row runs the NewsSelectItemList command from the list's own binding context and passes it
 * the item itself.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Events
{
    public partial class EventsView : ContentView
    {
        private DataTemplate CreateListingCalendarItemTemplate()
        {
            // The factory runs for each cell the list creates, so every row gets its own grid,
            // gesture and controls instead of sharing them.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Padding = new Thickness(10, 0, 10, 0),
                    Margin = new Thickness(0)
                };

                var tapGesture = new TapGestureRecognizer();
                // The binding source is the list control rather than the cell, because a cell's
                // binding context is its item; the path reaches back to the list's BindingContext
                // to find the command.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.NewsSelectItemList", source: ltvListingCalendar));
                // The "." path passes the whole bound item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                // For a row 360 units wide, the padding leaves 340. The fixed columns take 80 +
                // 0.5 + 10 = 90.5 of that, so the star column for the title gets 249.5.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 80 });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 0.5 });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 10 });
                // The content row is fixed at 70 units high, and the second row holds only the
                // bottom line.
                grid.RowDefinitions.Add(new RowDefinition { Height = 70 });
                grid.RowDefinitions.Add(new RowDefinition());

                var stockCodeLabel = new Label
                {
                    FontSize = 15,
                    TextColor = Color.FromHex("#044FA2"),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                stockCodeLabel.SetBinding(Label.TextProperty, "StockCode");
                // A dynamic resource means a later change to FontHelvBold updates rows already
                // shown.
                stockCodeLabel.SetDynamicResource(Label.FontFamilyProperty, "FontHelvBold");
                Grid.SetColumn(stockCodeLabel, 0);
                Grid.SetRow(stockCodeLabel, 0);
                grid.Children.Add(stockCodeLabel);

                // A Label with no text serves as a silver bar, and its 10-unit top and bottom
                // margins keep it short of the row edges.
                var dividerLabel = new Label
                {
                    Margin = new Thickness(0, 10, 0, 10),
                    WidthRequest = 0.5,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Silver
                };
                Grid.SetColumn(dividerLabel, 1);
                Grid.SetRow(dividerLabel, 0);
                grid.Children.Add(dividerLabel);

                // Long titles wrap to at most three lines and then end with an ellipsis.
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
                titleLabel.SetBinding(Label.TextProperty, "Title");
                Grid.SetColumn(titleLabel, 2);
                Grid.SetRow(titleLabel, 0);
                grid.Children.Add(titleLabel);

                var nextIcon = new SvgCachedImage
                {
                    WidthRequest = 8,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center
                };
                // The converter turns the resource string into an image source for the embedded
                // SVG.
                nextIcon.SetValue(CachedImage.SourceProperty,
                    new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg"));
                Grid.SetColumn(nextIcon, 3);
                Grid.SetRow(nextIcon, 0);
                grid.Children.Add(nextIcon);

                var bottomLine = new Label
                {
                    HeightRequest = 0.5,
                    BackgroundColor = Color.Silver,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, 0, 0, 0)
                };
                Grid.SetRow(bottomLine, 1);
                // Spanning all four columns runs the line across the row, but the grid padding
                // still stops it 10 units from each side.
                Grid.SetColumnSpan(bottomLine, 4);
                grid.Children.Add(bottomLine);

                return new ViewCell { View = grid };
            });
        }
    }
}
