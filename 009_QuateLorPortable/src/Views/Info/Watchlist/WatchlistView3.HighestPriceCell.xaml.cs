/*
 * Builds a right-aligned watchlist cell Label whose background, text and text colors are all bound
 * to Item.HighestPriceColumnStr, with each binding passing a different parameter to a resource
 * converter.
 */
using IntelliAbb.Xamarin.Controls;
using System;
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
	public partial class WatchlistView3 : ContentView
	{
		/// <summary>
		/// Each call creates a new Label with its own spans and bindings.
		/// </summary>
		private Label CreateHighestPriceCell()
		{
			var label = new Label
			{
				Margin = new Thickness(0),
				Padding = new Thickness(0, 0, 3, 0),
				FontFamily = (string)FindStaticResource("FontFamilyRegular"),
				FontSize = (double)FindStaticResource("CellTextSize"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.End,
				MaxLines = 3,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center
			};

			// The background uses its own converter with parameter "4".
			label.SetBinding(VisualElement.BackgroundColorProperty,
				new Binding("Item.HighestPriceColumnStr",
					converter: (IValueConverter)FindStaticResource("MatchColorBgWLtConverter"),
					converterParameter: "4"));

			// Fetched once and shared by all four span bindings, which differ only by parameter:
			// "0" and "1" for text, "2" and "3" for colors.
			var watchListConverter = (IValueConverter)FindStaticResource("WatchListConverter");

			var firstLine = new Span();
			firstLine.SetBinding(Span.TextProperty,
				new Binding("Item.HighestPriceColumnStr", converter: watchListConverter, converterParameter: "0"));
			firstLine.SetBinding(Span.TextColorProperty,
				new Binding("Item.HighestPriceColumnStr", converter: watchListConverter, converterParameter: "2"));

			var lineBreak = new Span { Text = "\n" };

			var secondLine = new Span();
			secondLine.SetBinding(Span.TextProperty,
				new Binding("Item.HighestPriceColumnStr", converter: watchListConverter, converterParameter: "1"));
			secondLine.SetBinding(Span.TextColorProperty,
				new Binding("Item.HighestPriceColumnStr", converter: watchListConverter, converterParameter: "3"));

			// Spans render in the order added: first line, break, second line.
			var formattedText = new FormattedString();
			formattedText.Spans.Add(firstLine);
			formattedText.Spans.Add(lineBreak);
			formattedText.Spans.Add(secondLine);

			label.FormattedText = formattedText;
			return label;
		}

	}
}
