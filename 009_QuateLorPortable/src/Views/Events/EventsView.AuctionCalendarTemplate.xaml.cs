/*
 * Builds the row template for the auction calendar list as part of the EventsView partial class.
 * Each cell stacks a bound title and publication date beside a trailing arrow icon, with a thin
 * separator underneath. Tapping anywhere on the row runs a command taken from the list's binding
 * context and passes it the row's own item.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Events
{
    public partial class EventsView : ContentView
    {
        /// <summary>
        /// The factory delegate runs once per cell the list creates, so every row gets its own
        /// fresh tree of views and its own tap recognizer.
        /// </summary>
        private DataTemplate CreateAuctionCalendarItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(10, 0, 2, 0),
                    Spacing = 0
                };

                var itemTap = new TapGestureRecognizer();
                // The source is the list control, not the item, so the command is looked up on the
                // list's view model.
                itemTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.NewsSelectItemList", source: ltvAuctionCalendar));
                // The "." path hands the whole bound item to the command as its parameter.
                itemTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                itemLayout.GestureRecognizers.Add(itemTap);

                // On any platform other than iOS or Android the padding stays at the zero default.
                Thickness gridPadding = default(Thickness);
                if (Device.RuntimePlatform == Device.iOS)
                    gridPadding = new Thickness(10, 8, 8, 0);
                else if (Device.RuntimePlatform == Device.Android)
                    gridPadding = new Thickness(8, 8, 8, 0);

                var itemGrid = new Grid
                {
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Margin = new Thickness(0),
                    Padding = gridPadding
                };
                // Columns 0 and 1 are zero wide, so the vertical line placed in column 1 takes no
                // horizontal space.
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
                // The star column takes all width left after the fixed 10-unit icon column.
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // A RowDefinition with no height set is star-sized, so row 1 takes whatever height
                // row 0 leaves.
                itemGrid.RowDefinitions.Add(new RowDefinition());

                var verticalLine = new Label
                {
                    WidthRequest = 0.5,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Silver
                };
                Grid.SetColumn(verticalLine, 1);
                Grid.SetRow(verticalLine, 0);
                itemGrid.Children.Add(verticalLine);

                var textLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical
                };
                // No row is set here, so the text stack sits in row 0 by default.
                Grid.SetColumn(textLayout, 2);

                var titleLabel = new Label
                {
                    MaxLines = 3,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Margin = new Thickness(0, 0, 10, 0)
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                textLayout.Children.Add(titleLabel);

                var dateLabel = new Label();
                dateLabel.SetBinding(Label.TextProperty, new Binding("DatePub"));
                dateLabel.FontSize = 12;
                object fontFamily;
                // The view's own resources are checked first and the application's only as a
                // fallback; if neither has the key, fontFamily stays null and the label gets a
                // null family.
                if (!Resources.TryGetValue("SfFontFamilyLight", out fontFamily) && Application.Current != null)
                    Application.Current.Resources.TryGetValue("SfFontFamilyLight", out fontFamily);
                dateLabel.FontFamily = (string)fontFamily;
                dateLabel.TextColor = Color.FromRgb(4, 79, 162);
                // EndAndExpand pushes the date to the bottom of the text stack when the title is
                // shorter than the row.
                dateLabel.VerticalOptions = LayoutOptions.EndAndExpand;
                textLayout.Children.Add(dateLabel);

                itemGrid.Children.Add(textLayout);

                // The 8-wide icon sits inside the 10-wide last column.
                var nextIcon = new SvgCachedImage
                {
                    WidthRequest = 8,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter()
                        .ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
                };
                Grid.SetColumn(nextIcon, 3);
                Grid.SetRow(nextIcon, 0);
                itemGrid.Children.Add(nextIcon);

                var bottomLine = new Label
                {
                    HeightRequest = 0.5,
                    BackgroundColor = Color.Silver,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, 10, 0, 0)
                };
                // The separator spans all four columns in row 1, so it runs the full width under
                // the content.
                Grid.SetRow(bottomLine, 1);
                Grid.SetColumnSpan(bottomLine, 4);
                itemGrid.Children.Add(bottomLine);

                itemLayout.Children.Add(itemGrid);

                // The layout is wrapped in a ViewCell so that the template can serve as a list
                // row.
                return new ViewCell { View = itemLayout };
            });
        }
    }
}
