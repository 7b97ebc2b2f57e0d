/*
 * Builds in code the row template for a news list. Each row is a grid with a title and publication
 * date, an arrow icon on the right and a thin separator beneath. Tapping a row runs the
 * NewsSelectItemList command on the binding context of the element named ltvFinancialNHNews,
 * passing the tapped item as the parameter. Row padding depends on the runtime platform.
 */
namespace QuateLor.Portable.Views.News
{
    using FFImageLoading.Svg.Forms;
    using Xamarin.Forms;

    public partial class NewsView : ContentView {

        private DataTemplate CreateNewsItemTemplate() {
            // The lambda runs for each cell the list creates, so every row gets its own grid,
            // gesture and labels, bound to that item's Title and DatePub.
            return new DataTemplate(() => {
                var itemGrid = new Grid {
                    Padding = GetItemPadding()
                };
                // Column 0 has zero width, so text goes in column 1, which fills the remaining
                // width. Column 2 is a fixed 8 units for the icon.
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition());
                itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8) });
                itemGrid.RowDefinitions.Add(new RowDefinition());
                // The 0.5-unit second row holds only the separator line.
                itemGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5) });

                var tapGesture = new TapGestureRecognizer();
                // The binding source is the named element because the row's own binding context is
                // the news item, not the page model that owns the command.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.NewsSelectItemList", source: this.FindByName<object>("ltvFinancialNHNews")));
                // The "." path passes the whole bound item, not one of its properties.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                itemGrid.GestureRecognizers.Add(tapGesture);

                var textStack = new StackLayout {
                    Orientation = StackOrientation.Vertical
                };
                Grid.SetColumn(textStack, 1);

                var titleLabel = new Label {
                    MaxLines = 3,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                textStack.Children.Add(titleLabel);

                var dateLabel = new Label {
                    FontSize = 12,
                    FontFamily = (string)FindResource("SfFontFamilyLight"),
                    TextColor = new Color(0.01568627543747425, 0.30980393290519714, 0.6352941393852234, 1),
                    VerticalOptions = LayoutOptions.EndAndExpand
                };
                dateLabel.SetBinding(Label.TextProperty, "DatePub");
                textStack.Children.Add(dateLabel);
                itemGrid.Children.Add(textStack);

                var nextIcon = new SvgCachedImage {
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                nextIcon.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty,
                    new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg"));
                Grid.SetColumn(nextIcon, 2);
                itemGrid.Children.Add(nextIcon);

                var separator = new BoxView {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = (Color)FindResource("ColorFENNEVOLightGray")
                };
                Grid.SetRow(separator, 1);
                // Spanning all three columns lets the separator run the full width of the row.
                Grid.SetColumnSpan(separator, 3);
                itemGrid.Children.Add(separator);

                return new ViewCell {
                    View = itemGrid
                };
            });
        }

        private static Thickness GetItemPadding() {
            if (Device.RuntimePlatform == Device.iOS)
                return new Thickness(13, 8, 8, 0);
            if (Device.RuntimePlatform == Device.Android)
                return new Thickness(12, 8, 8, 0);
            // Platforms other than iOS and Android get the default Thickness, which is zero on
            // every side.
            return default(Thickness);
        }
    }
}
