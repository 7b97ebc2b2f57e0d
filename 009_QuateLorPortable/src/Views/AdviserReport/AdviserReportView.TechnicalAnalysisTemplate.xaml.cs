/*
 * Builds, in code, the row template for a list: each row shows a title of up to three lines, a
 * publication date, a gray "next" arrow and a thin separator underneath. Tapping anywhere in the
 * row runs a command taken from ltvTechnicalAnalysis's binding context, passing the row's item as
 * the parameter.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace QuateLor.Portable.Views.AdviserReport
{	
	public partial class AdviserReportView : ContentView
	{
		private DataTemplate CreateTechnicalAnalysisItemTemplate ()
		{
			// The factory lambda runs once per created cell, so every row gets its own gesture
			// recognizer and view instances.
			return new DataTemplate (() =>
			{
				var tapGesture = new TapGestureRecognizer ();
				// The path resolves against ltvTechnicalAnalysis rather than the row, whose
				// binding context is the item itself.
				tapGesture.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("BindingContext.NewsSelectItemList", source: ltvTechnicalAnalysis));
				// The "." path passes the whole row item as the command parameter.
				tapGesture.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("."));

				var container = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Padding = new Thickness (10, 6, 10, 0),
					Spacing = 0
				};
				container.GestureRecognizers.Add (tapGesture);

				var grid = new Grid
				{
					ColumnSpacing = 0,
					Margin = new Thickness (0)
				};
				// Column 0 has zero width, column 1 is star-sized and takes the remaining width
				// for the text, and column 2 fixes 8 units for the arrow. Row 1 is 0.5 units high
				// for the separator.
				grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (0) });
				grid.ColumnDefinitions.Add (new ColumnDefinition ());
				grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (8) });
				grid.RowDefinitions.Add (new RowDefinition ());
				grid.RowDefinitions.Add (new RowDefinition { Height = new GridLength (0.5) });

				var textLayout = new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Margin = new Thickness (8, 0, 8, 0)
				};
				Grid.SetColumn (textLayout, 1);
				Grid.SetRow (textLayout, 0);

				var titleLabel = new Label
				{
					MaxLines = 3,
					LineBreakMode = LineBreakMode.TailTruncation
				};
				titleLabel.SetBinding (Label.TextProperty, new Binding ("Title"));
				textLayout.Children.Add (titleLabel);

				var dateLabel = new Label
				{
					FontSize = 12,
					FontFamily = (string)FindStaticResource ("SfFontFamilyLight"),
					TextColor = Color.FromRgb (4, 79, 162),
					VerticalOptions = LayoutOptions.EndAndExpand
				};
				dateLabel.SetBinding (Label.TextProperty, new Binding ("DatePub"));
				textLayout.Children.Add (dateLabel);

				grid.Children.Add (textLayout);

				var nextIcon = new SvgCachedImage
				{
					WidthRequest = 8,
					HorizontalOptions = LayoutOptions.EndAndExpand,
					VerticalOptions = LayoutOptions.Center,
					Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter ().ConvertFromInvariantString ("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
				};
				Grid.SetColumn (nextIcon, 2);
				Grid.SetRow (nextIcon, 0);
				grid.Children.Add (nextIcon);

				var separator = new BoxView
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					BackgroundColor = (Color)FindStaticResource ("ColorFENNEVOLightGray")
				};
				Grid.SetRow (separator, 1);
				// Spanning all three columns stretches the separator across the full row width.
				Grid.SetColumnSpan (separator, 3);
				grid.Children.Add (separator);

				container.Children.Add (grid);

				return new ViewCell { View = container };
			});
		}
	}
}
