/*
 * Builds the cell template for a watchlist's change-price column: each cell is a right-aligned,
 * two-line Label. The Label's text, background colour and text colour are all bound to
 * Item.ChangePriceColumnStr, each through a different converter and parameter. Fonts and
 * converters come from resources, looked up first up this view's parent chain and then in the
 * application.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.Watchlist
{
	public partial class WatchlistView3 : ContentView
	{
		private DataTemplate CreateChangePriceCellTemplate()
		{
			object FindResource(string key)
			{
				// Walks from this view up through each parent, so the nearest definition of a key
				// wins over outer ones.
				for (Element element = this; element != null; element = element.Parent)
				{
					if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out object value))
						return value;
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
					return appValue;
				// Returns null when neither the view tree nor the application defines the key.
				return null;
			}

			// The factory runs once for each cell the template creates, so every label gets its
			// own Style and bindings.
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					Margin = new Thickness(0),
					Padding = new Thickness(0, 0, 3, 0),
					FontFamily = (string)FindResource("FontFamilyRegular"),
					FontSize = (double)FindResource("CellTextSize"),
					HorizontalTextAlignment = TextAlignment.End,
					MaxLines = 2
				};
				label.SetBinding(Label.TextProperty, new Binding("Item.ChangePriceColumnStr", BindingMode.OneWay, (IValueConverter)FindResource("VisibleLabelConverter"), "0"));
				label.VerticalTextAlignment = TextAlignment.Center;

				// The background and text colour are bound through Style setters rather than on
				// the label directly.
				var style = new Style(typeof(Label));
				style.Setters.Add(new Setter
				{
					Property = VisualElement.BackgroundColorProperty,
					Value = new Binding("Item.ChangePriceColumnStr", converter: (IValueConverter)FindResource("MatchColorBgWLtConverter"), converterParameter: "2")
				});
				style.Setters.Add(new Setter
				{
					Property = Label.TextColorProperty,
					Value = new Binding("Item.ChangePriceColumnStr", converter: (IValueConverter)FindResource("WatchListConverter"), converterParameter: "1")
				});
				label.Style = style;
				return label;
			});
		}
	}
}
