/*
 * Builds a data template in which each realized view is a padded, transparent stack holding a gray
 * right-arrow SVG icon, and tapping the stack runs the IndexDetailCommand of its binding context.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    public partial class WatchlistView3 : ContentView
    {
        private static DataTemplate CreateIndexDetailTemplate()
        {
            // The factory runs for each realized item, so every item gets its own recognizer,
            // image and container.
            return new DataTemplate(() =>
            {
                var indexDetailGesture = new TapGestureRecognizer();
                // The path resolves against the binding context the container passes down once the
                // recognizer is attached to it.
                indexDetailGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("IndexDetailCommand"));

                var indexesCachedImage = new SvgCachedImage
                {
                    StyleId = "IndexesCachedImage",
                    Aspect = Aspect.AspectFit,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_arrow_right_gray.svg"),
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 20d
                };

                var container = new StackLayout
                {
                    Padding = new Thickness(2d),
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Attaching the tap to the expanding container, not the 20-wide icon, makes the
                // whole filled area tappable.
                container.GestureRecognizers.Add(indexDetailGesture);
                container.Children.Add(indexesCachedImage);

                return container;
            });
        }
    }
}
