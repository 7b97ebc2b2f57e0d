/*
 * Builds one row of the data-analysis list in code and returns it as a ViewCell typed as object.
 * Each row is a horizontal layout holding a two-row grid: the title and publication date sit in
 * the middle column, a light-gray "next" arrow sits on the right, and a thin separator spans the
 * bottom row. Tapping the row runs a command taken from the list's BindingContext and passes the
 * row's own item to it.
 */
using FFImageLoading.Svg.Forms;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AdviserReport
{
	public partial class AdviserReportView : ContentView
	{
		internal object LoadDataAnalysisTemplate()
		{
			var tapGesture = new TapGestureRecognizer();
			// The source is the list, so the command is looked up on the list's BindingContext
			// rather than on the row's item.
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ltvDataAnalysis));
			// The path "." binds the whole row item, so the command receives that item as its
			// parameter.
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

			var titleLabel = new Label
			{
				MaxLines = 3,
				LineBreakMode = LineBreakMode.TailTruncation
			};
			// The title wraps to at most three lines, and longer text is cut off with an ellipsis
			// at the end.
			titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));

			var dateLabel = new Label
			{
				FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("12"),
				FontFamily = (string)Application.Current.Resources["SfFontFamilyLight"],
				TextColor = Color.FromRgb(4, 79, 162),
				VerticalOptions = LayoutOptions.EndAndExpand
			};
			dateLabel.SetBinding(Label.TextProperty, new Binding("DatePub"));

			var textLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				Margin = new Thickness(8, 0, 8, 0),
				Children = {
					titleLabel,
					dateLabel
				}
			};
			Grid.SetColumn(textLayout, 1);
			Grid.SetRow(textLayout, 0);

			var nextIcon = new SvgCachedImage
			{
				WidthRequest = 8,
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
			};
			Grid.SetColumn(nextIcon, 2);
			Grid.SetRow(nextIcon, 0);

			var separator = new BoxView
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = (Color)Application.Current.Resources["ColorFENNEVOLightGray"]
			};
			// Row 1 has a height of 0.5, so spanning all three columns turns this BoxView into a
			// hairline under the row.
			Grid.SetRow(separator, 1);
			Grid.SetColumnSpan(separator, 3);

			var view = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Padding = new Thickness(10, 6, 10, 0),
				Spacing = 0,
				GestureRecognizers = {
					tapGesture
				},
				Children = {
					new Grid
					{
						// The column widths "0", star and "8" collapse the first column and match
						// the arrow's 8-unit WidthRequest, leaving the rest to the text.
						ColumnSpacing = 0,
						Margin = new Thickness(0),
						ColumnDefinitions = {
							new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0") },
							new ColumnDefinition { },
							new ColumnDefinition { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("8") }
						},
						RowDefinitions = {
							new RowDefinition { },
							new RowDefinition { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5") }
						},
						Children = {
							textLayout,
							nextIcon,
							separator
						}
					}
				}
			};

			// The layout is wrapped in a ViewCell because list rows are built from cells.
			return new ViewCell { View = view };
		}
	}
}
