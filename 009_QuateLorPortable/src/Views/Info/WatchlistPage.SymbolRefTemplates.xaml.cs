/*
 * Builds the view templates for a watchlist grid: a tappable right-arrow icon, a centred "Symbol"
 * header with a per-row symbol label, and a "Ref" header with a per-row reference price cell. Each
 * method returns a DataTemplate whose lambda builds fresh views every time the template is used,
 * so no view is shared between rows. Cell bindings name properties on each row's binding context,
 * while headers get translated fixed text.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Info.Watchlist;
using FFImageLoading.Svg.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    public partial class WatchlistPage : ContentPage
    {
        private DataTemplate CreateIndexDetailArrowTemplate()
        {
            return new DataTemplate(() =>
            {
                var tapGesture = new TapGestureRecognizer();
                var indexesCachedImage = new SvgCachedImage();
                var layout = new StackLayout();

                indexesCachedImage.StyleId = "IndexesCachedImage";
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "IndexDetailCommand");
                // The gesture sits on the layout, not the image, so a tap anywhere in the layout
                // fires the command, which is bound through the layout's binding context.
                layout.GestureRecognizers.Add(tapGesture);

                Grid.SetColumn(indexesCachedImage, 1);
                indexesCachedImage.Aspect = Aspect.AspectFit;
                // The embedded SVG is loaded by converting a resource URI string into an
                // ImageSource, then drawn 20 units wide with its aspect ratio kept.
                indexesCachedImage.Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter()
                    .ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_arrow_right_gray.svg");
                indexesCachedImage.WidthRequest = 20d;
                layout.Children.Add(indexesCachedImage);
                return layout;
            });
        }

        private DataTemplate CreateSymbolHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center
                };
                // The translated text is fetched once per label, when the label is built, by
                // calling ProvideValue with no service provider.
                label.Text = (string)new TranslateExtension { Text = "Symbol" }.ProvideValue(null);
                return label;
            });
        }

        private DataTemplate CreateSymbolCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // The background and text colours come from two separate row properties,
                // ChangeColor and ChangeColor1.
                label.SetBinding(VisualElement.BackgroundColorProperty, "ChangeColor");
                label.HorizontalTextAlignment = TextAlignment.Center;
                label.SetBinding(Label.TextProperty, "StockCode");
                label.SetBinding(Label.TextColorProperty, "ChangeColor1");
                return label;
            });
        }

        private DataTemplate CreateRefHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // The cast needs the resource to hold a Color; any other value throws when a
                // header is built.
                label.BackgroundColor = (Color)FindStaticResource("ColorWatchlistHeader1");
                label.HorizontalTextAlignment = TextAlignment.Center;
                label.Text = (string)new TranslateExtension { Text = "Ref" }.ProvideValue(null);
                return label;
            });
        }

        private DataTemplate CreateRefCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                var layout = new StackLayout();

                layout.Padding = new Thickness(4d, 0d, 4d, 0d);
                layout.BackgroundColor = (Color)FindStaticResource("ColorWatchlistBg");
                layout.Orientation = StackOrientation.Vertical;
                layout.Spacing = 0d;
                layout.VerticalOptions = LayoutOptions.FillAndExpand;

                label.SetBinding(Label.TextProperty, "RefPriceValueStr");
                // Unlike the static colour lookups, a dynamic resource keeps the text colour
                // current if the resource is replaced later.
                label.SetDynamicResource(Label.TextColorProperty, "ColorRefPrice");
                layout.Children.Add(label);
                return layout;
            });
        }
    }
}
