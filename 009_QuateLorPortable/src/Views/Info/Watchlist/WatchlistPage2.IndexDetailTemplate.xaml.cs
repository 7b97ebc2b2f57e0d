/*
 * Builds a list-item template that shows a fixed right-arrow SVG icon inside a padded, transparent
 * stack, and runs the bound item's IndexDetailCommand when the stack is tapped.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.Watchlist
{
	public partial class WatchlistPage2 : ContentPage
	{
		private DataTemplate CreateIndexDetailTemplate()
		{
			// The factory lambda runs for each realized item, so every cell gets its own image,
			// gesture and layout.
			return new DataTemplate(() =>
			{
				var indexesCachedImage = new SvgCachedImage
				{
					StyleId = "IndexesCachedImage",
					Aspect = Aspect.AspectFit,
					VerticalOptions = LayoutOptions.Center,
					WidthRequest = 20d
				};
				// The string is converted to an image source that loads the embedded SVG resource.
				indexesCachedImage.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_arrow_right_gray.svg"));

				var tapGestureRecognizer = new TapGestureRecognizer();
				// The binding path resolves against the binding context each cell inherits.
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "IndexDetailCommand");

				// Fill-and-expand lets the tap area span the cell rather than only the 20-wide
				// icon.
				var stackLayout = new StackLayout
				{
					Padding = new Thickness(2d),
					BackgroundColor = Color.Transparent,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand
				};
				stackLayout.GestureRecognizers.Add(tapGestureRecognizer);
				stackLayout.Children.Add(indexesCachedImage);
				return stackLayout;
			});
		}
	}
}
