/*
 * Builds the watchlist's match-price cell as a right-aligned label whose text, background colour
 * and text colour all come from the row item's match-price string through shared converter
 * resources.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.Watchlist
{
	public partial class WatchlistView3 : ContentView
	{
		private object LoadMatchPriceTemplate()
		{
			var label = new Label
			{
				Margin = new Thickness(0.0),
				Padding = new Thickness(0.0, 0.0, 3.0, 0.0),
				FontFamily = (string)FindStaticResource("FontFamilyRegular"),
				FontSize = (double)FindStaticResource("CellTextSize"),
				HorizontalTextAlignment = TextAlignment.End,
				MaxLines = 2
			};
			// The path is resolved against the cell's binding context, so that context must expose
			// an Item property; the text updates whenever it changes.
			label.SetBinding(Label.TextProperty, new Binding("Item.MatchPriceColumnStr", BindingMode.OneWay, (IValueConverter)FindStaticResource("VisibleLabelConverter"), "0"));
			label.VerticalTextAlignment = TextAlignment.Center;

			var style = new Style(typeof(Label));
			style.Setters.Add(new Setter
			{
				Property = VisualElement.BackgroundColorProperty,
				Value = new Binding("Item.MatchPriceColumnStr", converter: (IValueConverter)FindStaticResource("MatchColorBgWLtConverter"), converterParameter: "2")
			});
			style.Setters.Add(new Setter
			{
				Property = Label.TextColorProperty,
				Value = new Binding("Item.MatchPriceColumnStr", converter: (IValueConverter)FindStaticResource("WatchListConverter"), converterParameter: "1")
			});
			// The colours are set only through style setters, so nothing set directly on the label
			// overrides them.
			label.Style = style;
			return label;
		}

	}
}
