/*
 * Builds the cell template for the watchlist's third sell-price column. Each cell is a
 * right-aligned label whose background, text and text colour are all bound to the same row string
 * through converters. The converters are looked up by resource key, first in this view's resources
 * and then in the application's.
 */
using Syncfusion.Data.Extensions;
using Syncfusion.Data;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.StyleGridData;
using QuateLor.Portable.ViewModels.Info.Watchlist;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
	public partial class WatchlistView3 : ContentView
	{
		private DataTemplate CreateSellPrice3CellTemplate()
		{
			// The factory runs once per realized cell, so every cell gets its own label.
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					Margin = new Thickness(0),
					Padding = new Thickness(0, 0, 3, 0),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					HorizontalTextAlignment = TextAlignment.End,
					MaxLines = 2,
					VerticalOptions = LayoutOptions.FillAndExpand,
					VerticalTextAlignment = TextAlignment.Center
				};

				label.SetBinding(VisualElement.BackgroundColorProperty,
					new Binding("Item.SellPrice3ColumnStr", converter: GetConverter("ColorBgWLtConverter"), converterParameter: "2"));
				// Text and colour share one converter and source path; only the parameter ("0" or
				// "1") tells the converter which result to produce.
				label.SetBinding(Label.TextProperty,
					new Binding("Item.SellPrice3ColumnStr", converter: GetConverter("WatchListConverter"), converterParameter: "0"));
				label.SetBinding(Label.TextColorProperty,
					new Binding("Item.SellPrice3ColumnStr", converter: GetConverter("WatchListConverter"), converterParameter: "1"));

				return label;
			});
		}

		private IValueConverter GetConverter(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return (IValueConverter)value;
			// Reached when the view has no such key; the explicit cast throws InvalidCastException
			// if the entry isn't a converter.
			return (IValueConverter)Application.Current.Resources[key];
		}
	}
}
