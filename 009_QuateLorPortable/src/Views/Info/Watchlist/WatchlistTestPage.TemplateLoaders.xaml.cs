/*
 * Builds the view for an index detail row: a padded, antique-white StackLayout that fills its
 * space, holds a 20-wide SVG arrow loaded from an embedded resource, and runs the bound
 * IndexDetailCommand when tapped. The image is registered by name in a scope attached to the
 * layout.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuateLor.Portable.Views.Info.Watchlist
{
	public partial class WatchlistTestPage : ContentPage
	{
		private sealed class IndexDetailTemplateLoader
		{
			internal object[] parentValues;

			internal WatchlistTestPage root;

			public IndexDetailTemplateLoader()
			{
			}

			internal object LoadDataTemplate()
			{
				TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
				SvgCachedImage svgCachedImage = new SvgCachedImage();
				StackLayout stackLayout = new StackLayout();
				NameScope nameScope = new NameScope();
				// Each call makes a new name scope on its own layout, so every row can register
				// "IndexesCachedImage" without clashing with other rows.
				NameScope.SetNameScope(stackLayout, nameScope);
				((INameScope)nameScope).RegisterName("IndexesCachedImage", svgCachedImage);
				if (svgCachedImage.StyleId == null)
				{
					svgCachedImage.StyleId = "IndexesCachedImage";
				}
				stackLayout.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
				stackLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
				stackLayout.SetValue(VisualElement.BackgroundColorProperty, Color.AntiqueWhite);
				stackLayout.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(2.0));
				// With no Source, the binding resolves against the layout's BindingContext, which
				// holds the row's item.
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("IndexDetailCommand"));
				stackLayout.GestureRecognizers.Add(tapGestureRecognizer);
				svgCachedImage.SetValue(VisualElement.WidthRequestProperty, 20.0);
				svgCachedImage.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, Aspect.AspectFit);
				svgCachedImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
				// The converter turns the resource path string into an image source.
				svgCachedImage.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_arrow_right_gray.svg"));
				stackLayout.Children.Add(svgCachedImage);
				return stackLayout;
			}
		}

		private sealed partial class ItemTemplateLoader
		{
			internal object[] parentValues;

			internal WatchlistTestPage root;

			public ItemTemplateLoader()
			{
			}
		}
	}
}
