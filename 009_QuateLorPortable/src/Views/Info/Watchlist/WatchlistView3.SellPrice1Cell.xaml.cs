/*
 * Builds one watchlist cell as a label whose background, text and text color all come from the
 * same bound value, each passed through a converter looked up by name.
 */
namespace QuateLor.Portable.Views.Info.Watchlist
{
	using global::Xamarin.Forms;
	
	public partial class WatchlistView3 : global::Xamarin.Forms.ContentView
	{
		private object CreateSellPrice1Cell()
		{
			// The label fills its cell, right-aligns its text with a three-unit gap on the right,
			// and shows at most two lines.
			var label = new global::Xamarin.Forms.Label {
				Margin = new global::Xamarin.Forms.Thickness(0),
				Padding = new global::Xamarin.Forms.Thickness(0, 0, 3, 0),
				HorizontalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = global::Xamarin.Forms.TextAlignment.End,
				MaxLines = 2,
				VerticalOptions = global::Xamarin.Forms.LayoutOptions.FillAndExpand,
				VerticalTextAlignment = global::Xamarin.Forms.TextAlignment.Center,
			};
			label.SetBinding(global::Xamarin.Forms.VisualElement.BackgroundColorProperty,
				new global::Xamarin.Forms.Binding("Item.SellPrice1ColumnStr", converter: FindConverter("ColorBgWLtConverter"), converterParameter: "2"));
			// Text and text color use the same converter, and their bindings differ only in the
			// parameter "0" or "1".
			label.SetBinding(global::Xamarin.Forms.Label.TextProperty,
				new global::Xamarin.Forms.Binding("Item.SellPrice1ColumnStr", converter: FindConverter("WatchListConverter"), converterParameter: "0"));
			label.SetBinding(global::Xamarin.Forms.Label.TextColorProperty,
				new global::Xamarin.Forms.Binding("Item.SellPrice1ColumnStr", converter: FindConverter("WatchListConverter"), converterParameter: "1"));
			return label;
		}

	}
}
