/*
 * Builds, in code, the list-row cell for a news list: a tappable grid with a title, a publication
 * date, a chevron icon and a thin separator line. The tap command is bound through the list view's
 * own binding context, so each row calls one shared command and passes its own item. Fonts and
 * colors come from FindStaticResource, which checks this view's resources before the
 * application's.
 */
using Device = Xamarin.Forms.Device;
using QuateLor.Portable.Helpers;
using Xamarin.Forms;

namespace  QuateLor.Portable.Views.News
{
    public partial class NewsView : Xamarin.Forms.ContentView
    {
        private object LoadFENNEVODataTemplate()
        {
            var tapGestureRecognizer = new Xamarin.Forms.TapGestureRecognizer();
            // The row's BindingContext is the news item, so the command is looked up on the list's
            // context through ltvFENNEVONews; the "." binding below passes the whole item as the
            // command parameter.
            tapGestureRecognizer.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandProperty, new Xamarin.Forms.Binding("BindingContext.NewsSelectItemList", source: ltvFENNEVONews));
            tapGestureRecognizer.SetBinding(Xamarin.Forms.TapGestureRecognizer.CommandParameterProperty, new Xamarin.Forms.Binding("."));

            // Titles longer than three lines are cut with a trailing ellipsis.
            var titleLabel = new Xamarin.Forms.Label
            {
                MaxLines = 3, LineBreakMode = Xamarin.Forms.LineBreakMode.TailTruncation
            };
            titleLabel.SetBinding(Xamarin.Forms.Label.TextProperty, "Title");

            var dateLabel = new Xamarin.Forms.Label
            {
                FontSize = 12,
                FontFamily = (string)FindStaticResource("SfFontFamilyLight"),
                TextColor = Xamarin.Forms.Color.FromHex("#044FA2"),
                VerticalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand
            };
            dateLabel.SetBinding(Xamarin.Forms.Label.TextProperty, "DatePub");

            var textStack = new Xamarin.Forms.StackLayout
            {
                Orientation = Xamarin.Forms.StackOrientation.Vertical
            };
            textStack.Children.Add(titleLabel);
            textStack.Children.Add(dateLabel);
            Xamarin.Forms.Grid.SetColumn(textStack, 1);

            var nextImage = new FFImageLoading.Svg.Forms.SvgCachedImage
            {
                HorizontalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand,
                Source = (Xamarin.Forms.ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
            };
            Xamarin.Forms.Grid.SetColumn(nextImage, 2);

            var separator = new Xamarin.Forms.BoxView
            {
                HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
                BackgroundColor = (Xamarin.Forms.Color)FindStaticResource("ColorFENNEVOLightGray")
            };
            Xamarin.Forms.Grid.SetRow(separator, 1);
            // The separator sits in the 0.5-unit second row and spans all three columns, drawing a
            // full-width line under each row.
            Xamarin.Forms.Grid.SetColumnSpan(separator, 3);

            // Column 0 has zero width, so the text fills star-sized column 1 and the icon sits in
            // fixed 8-unit column 2; the left padding is 13 on iOS, 12 on Android and zero
            // elsewhere.
            var grid = new Xamarin.Forms.Grid
            {
                Padding = Device.RuntimePlatform == Device.iOS
                    ? new Xamarin.Forms.Thickness(13, 8, 8, 0)
                    : Device.RuntimePlatform == Device.Android
                        ? new Xamarin.Forms.Thickness(12, 8, 8, 0)
                        : default(Xamarin.Forms.Thickness),
                ColumnDefinitions =
                {
                    new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(0) },
                    new Xamarin.Forms.ColumnDefinition(),
                    new Xamarin.Forms.ColumnDefinition { Width = new Xamarin.Forms.GridLength(8) }
                },
                RowDefinitions =
                {
                    new Xamarin.Forms.RowDefinition(),
                    new Xamarin.Forms.RowDefinition { Height = new Xamarin.Forms.GridLength(0.5) }
                }
            };
            // The recognizer is on the grid, so a tap anywhere in the row fires the command.
            grid.GestureRecognizers.Add(tapGestureRecognizer);
            grid.Children.Add(textStack);
            grid.Children.Add(nextImage);
            grid.Children.Add(separator);

            return new Xamarin.Forms.ViewCell
            {
                View = grid
            };
        }

        private object FindStaticResource(string key)
        {
            // Resources may be null here; the fallback indexer on the application's dictionary
            // throws when the key is in neither dictionary.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Xamarin.Forms.Application.Current.Resources[key];
        }
    }
}
