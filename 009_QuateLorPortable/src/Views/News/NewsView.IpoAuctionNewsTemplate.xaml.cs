/*
 * Builds the row template for a list of IPO auction news. Each row is a ViewCell whose grid shows
 * the bound Title and DatePub, a chevron icon and a thin separator line. Tapping a row runs the
 * list's NewsSelectItemList command with that row's item. Fonts and colors come from a resource
 * lookup that walks up from this view to the application.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.Controls;
using FFImageLoading.Svg.Forms;

namespace QuateLor.Portable.Views.News
{
    public partial class NewsView : ContentView
    {
        private DataTemplate CreateIPOAuctionsNewsItemTemplate()
        {
            // The factory lambda runs for each cell created, so every row gets its own grid and
            // tap gesture.
            return new DataTemplate(() =>
            {
                // On platforms other than iOS and Android the padding stays zero.
                Thickness padding = default(Thickness);
                if (Device.RuntimePlatform == Device.iOS)
                    padding = new Thickness(13, 8, 8, 0);
                else if (Device.RuntimePlatform == Device.Android)
                    padding = new Thickness(12, 8, 8, 0);

                // Column 0 has zero width, so the text sits in the star column and the icon in the
                // fixed 8-unit column; row 1 is the 0.5-high separator.
                var grid = new Grid
                {
                    Padding = padding,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0) },
                        new ColumnDefinition(),
                        new ColumnDefinition { Width = new GridLength(8) }
                    },
                    RowDefinitions =
                    {
                        new RowDefinition(),
                        new RowDefinition { Height = new GridLength(0.5) }
                    }
                };

                var tapGesture = new TapGestureRecognizer();
                // The source is ltvIPOAuctionsNews because the command lives on the list's
                // BindingContext, while the cell's own context is the item.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ltvIPOAuctionsNews));
                // "." passes the whole row item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                var textLayout = new StackLayout { Orientation = StackOrientation.Vertical };
                Grid.SetColumn(textLayout, 1);

                var titleLabel = new Label
                {
                    MaxLines = 3,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                textLayout.Children.Add(titleLabel);

                var dateLabel = new Label
                {
                    FontSize = 12,
                    FontFamily = FindResourceValue("SfFontFamilyLight") as string,
                    TextColor = Color.FromHex("#044FA2"),
                    VerticalOptions = LayoutOptions.EndAndExpand
                };
                dateLabel.SetBinding(Label.TextProperty, new Binding("DatePub"));
                textLayout.Children.Add(dateLabel);

                grid.Children.Add(textLayout);

                var nextIcon = new SvgCachedImage
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
                };
                Grid.SetColumn(nextIcon, 2);
                grid.Children.Add(nextIcon);

                var separator = new BoxView { HorizontalOptions = LayoutOptions.FillAndExpand };
                Grid.SetRow(separator, 1);
                Grid.SetColumnSpan(separator, 3);
                // If the key is missing or is not a Color, the separator keeps its default
                // background.
                if (FindResourceValue("ColorFENNEVOLightGray") is Color separatorColor)
                    separator.BackgroundColor = separatorColor;
                grid.Children.Add(separator);

                return new ViewCell { View = grid };
            });
        }

        /// <summary>
        /// Walks from this view up through its parents, and the first VisualElement whose Resources
        /// holds the key wins; then it tries Application.Current.Resources, returning null if none
        /// has it.
        /// </summary>
        private object FindResourceValue(string key)
        {
            Element element = this;
            while (element != null)
            {
                if (element is VisualElement visualElement && visualElement.Resources != null && visualElement.Resources.TryGetValue(key, out object value))
                    return value;
                element = element.Parent;
            }

            object applicationValue = null;
            // The null-conditional calls give null when there is no current application or it has
            // no resources.
            Application.Current?.Resources?.TryGetValue(key, out applicationValue);
            return applicationValue;
        }
    }
}
