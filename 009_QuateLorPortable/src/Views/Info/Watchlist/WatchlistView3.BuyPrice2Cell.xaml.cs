/*
 * Builds the cell template for the second buy-price column of the watchlist: a right-aligned label
 * whose background, text and text color all come from the one column string, each through a
 * converter found by name.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.Watchlist {
	public partial class WatchlistView3 : ContentView {
		private DataTemplate CreateBuyPrice2Template ()
		{
			// The factory runs once per created cell, so each cell gets its own label and
			// bindings.
			return new DataTemplate (() => {
				var view = new Label {
					Margin = new Thickness (0),
					Padding = new Thickness (0, 0, 3, 0),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.End,
					MaxLines = 2,
					VerticalOptions = LayoutOptions.FillAndExpand,
					VerticalTextAlignment = TextAlignment.Center
				};
				view.SetBinding (VisualElement.BackgroundColorProperty, new Binding ("Item.BuyPrice2ColumnStr", converter: FindConverter ("ColorBgWLtConverter"), converterParameter: "2"));
				// The same source string feeds all three bindings; the converter parameter tells
				// the converter which result to produce.
				view.SetBinding (Label.TextProperty, new Binding ("Item.BuyPrice2ColumnStr", BindingMode.OneWay, FindConverter ("WatchListConverter"), "0"));
				view.SetBinding (Label.TextColorProperty, new Binding ("Item.BuyPrice2ColumnStr", converter: FindConverter ("WatchListConverter"), converterParameter: "1"));
				return view;
			});
		}

	}
}
