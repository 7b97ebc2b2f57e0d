/*
 * Builds, in code, the header row shown above the HNX index list on the indexes page.
 * LoadDataTemplate lays out a five-column grid of captions and returns it as the template content.
 * Translate resolves each caption through the localization markup extension. The change and
 * percentage headers share one column, as do the volume and value headers. Which header of each
 * pair shows comes from bound visibility flags, and taps run commands, both resolved against the
 * grid's inherited binding context.
 */
namespace QuateLor.Portable.Views.Indexes
{
	using System;
	using System.Collections.Generic;
	using QuateLor.Portable.Helpers;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	public partial class IndexesPage : ContentPage
	{
		private sealed partial class HnxHeaderTemplate
		{
			/// <summary>
			/// Returns the root grid as object, the form a data template's loader returns; each
			/// call builds a fresh set of views.
			/// </summary>
			internal object LoadDataTemplate()
			{
				// This style has no key, so it becomes the implicit Label style for the whole grid
				// subtree once it is added to the grid's resources.
				Style labelStyle = new Style(typeof(Label))
				{
					Setters =
					{
						new Setter()
						{
							Property = Label.FontSizeProperty,
							Value = new OnPlatform<double>()
							{
								Platforms =
								{
									new On() { Platform = new List<string> { Device.iOS }, Value = 15d },
									new On() { Platform = new List<string> { Device.Android }, Value = 15d }
								}
							}
						},
						new Setter()
						{
							Property = Label.TextColorProperty,
							Value = Color.Black
						},
						new Setter()
						{
							Property = Label.FontFamilyProperty,
							Value = Application.Current.Resources["FontFamilyLight"]
						},
						new Setter()
						{
							Property = Label.MaxLinesProperty,
							Value = 1
						}
					}
				};
				// Add(Style) registers the style under its target type, so every Label inside the
				// grid picks it up without naming it.
				ResourceDictionary resources = new ResourceDictionary();
				resources.Add(labelStyle);

				Grid grid = new Grid();
				grid.Resources = resources;
				grid.Padding = new Thickness(8D);
				// Equal red, green and blue components give an opaque gray band behind the
				// captions.
				grid.BackgroundColor = new Color(0.898039221763611, 0.898039221763611, 0.898039221763611, 1D);
				grid.ColumnSpacing = 0D;
				// The star widths sum to 5.5, so after the 8-unit padding on each side the index
				// column takes 1.5/5.5, about 27% of the width.
				grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.5, GridUnitType.Star) });
				grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(0.9, GridUnitType.Star) });
				grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.3, GridUnitType.Star) });
				grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.4, GridUnitType.Star) });
				grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(0.4, GridUnitType.Star) });

				// The 8-high blank label stands in for the 8-high sort icon the other headers
				// carry, so all captions sit on the same baseline.
				StackLayout indexHeader = new StackLayout() { Padding = new Thickness(0D, 0D, 0D, 2D), Orientation = StackOrientation.Vertical, Spacing = 0D, Children =
				{
					new Label() { HeightRequest = 8D, Text = " " },
					new Label() { Text = Translate("Index") }
				} };
				// No column is set, so this header stays in column 0 by default.
				grid.Children.Add(indexHeader);

				StackLayout priceHeader = new StackLayout() { Padding = new Thickness(0D, 0D, 0D, 2D), Orientation = StackOrientation.Vertical, Spacing = 0D, Children =
				{
					new Label() { HeightRequest = 8D, Text = " " },
					new Label() { HorizontalOptions = LayoutOptions.End, Text = Translate("Price") }
				} };
				Grid.SetColumn(priceHeader, 1);
				grid.Children.Add(priceHeader);

				StackLayout changeHeader = new StackLayout() { Padding = new Thickness(0D, 0D, 0D, 2D), Orientation = StackOrientation.Vertical, Spacing = 0D, VerticalOptions = LayoutOptions.Center, Children =
				{
					new Image() { HeightRequest = 8D, HorizontalOptions = LayoutOptions.End, Source = ImageSource.FromFile("ic_watchlist_change.png") },
					new Label() { HorizontalOptions = LayoutOptions.End, Text = Translate("Change") }
				} };
				Grid.SetColumn(changeHeader, 2);
				// Visibility is one-way from the binding context. This header and the percentage
				// header below both occupy column 2, so those flags decide which one is seen.
				changeHeader.SetBinding(VisualElement.IsVisibleProperty, "ChangeHNXIsVisible", BindingMode.OneWay);
				TapGestureRecognizer changeTap = new TapGestureRecognizer();
				// The command is resolved by path on the binding context; both headers in column 2
				// bind the same command.
				changeTap.SetBinding(TapGestureRecognizer.CommandProperty, "ChangeHNXTabCommand");
				changeHeader.GestureRecognizers.Add(changeTap);
				grid.Children.Add(changeHeader);

				StackLayout changePercentHeader = new StackLayout() { Padding = new Thickness(0D, 0D, 0D, 2D), Orientation = StackOrientation.Vertical, Spacing = 0D, Children =
				{
					new Image() { HeightRequest = 8D, HorizontalOptions = LayoutOptions.End, Source = ImageSource.FromFile("ic_watchlist_change.png") },
					new Label() { HorizontalOptions = LayoutOptions.End, Text = Translate("ChangePct2") }
				} };
				// This shares column 2 with the change header rather than taking a column of its
				// own.
				Grid.SetColumn(changePercentHeader, 2);
				changePercentHeader.SetBinding(VisualElement.IsVisibleProperty, "ChangePctHNXIsVisible", BindingMode.OneWay);
				TapGestureRecognizer changePercentTap = new TapGestureRecognizer();
				changePercentTap.SetBinding(TapGestureRecognizer.CommandProperty, "ChangeHNXTabCommand");
				changePercentHeader.GestureRecognizers.Add(changePercentTap);
				grid.Children.Add(changePercentHeader);

				StackLayout volumeHeader = new StackLayout() { Padding = new Thickness(0D, 0D, 0D, 2D), Orientation = StackOrientation.Vertical, Spacing = 0D, Children =
				{
					new Image() { HeightRequest = 8D, HorizontalOptions = LayoutOptions.End, Source = ImageSource.FromFile("ic_watchlist_change.png") },
					new Label() { HorizontalOptions = LayoutOptions.End, Text = Translate("Volume") }
				} };
				// Volume and value share column 3 in the same way, both tapping through
				// QuantityHNXTabCommand.
				Grid.SetColumn(volumeHeader, 3);
				volumeHeader.SetBinding(VisualElement.IsVisibleProperty, "QuantityHNXIsVisible", BindingMode.OneWay);
				TapGestureRecognizer volumeTap = new TapGestureRecognizer();
				volumeTap.SetBinding(TapGestureRecognizer.CommandProperty, "QuantityHNXTabCommand");
				volumeHeader.GestureRecognizers.Add(volumeTap);
				grid.Children.Add(volumeHeader);

				StackLayout valueHeader = new StackLayout() { Padding = new Thickness(0D, 0D, 0D, 2D), Orientation = StackOrientation.Vertical, Spacing = 0D, Children =
				{
					new Image() { HeightRequest = 8D, HorizontalOptions = LayoutOptions.End, Source = ImageSource.FromFile("ic_watchlist_change.png") },
					new Label() { HorizontalOptions = LayoutOptions.End, Text = Translate("Value") }
				} };
				Grid.SetColumn(valueHeader, 3);
				valueHeader.SetBinding(VisualElement.IsVisibleProperty, "ValueHNXIsVisible", BindingMode.OneWay);
				TapGestureRecognizer valueTap = new TapGestureRecognizer();
				valueTap.SetBinding(TapGestureRecognizer.CommandProperty, "QuantityHNXTabCommand");
				valueHeader.GestureRecognizers.Add(valueTap);
				grid.Children.Add(valueHeader);

				// This image takes the narrow fifth column (0.4 star) and has no source set.
				Image lastColumnImage = new Image();
				Grid.SetColumn(lastColumnImage, 4);
				grid.Children.Add(lastColumnImage);
				return grid;
			}

			private static string Translate(string key)
			{
				// The extension is invoked directly with no service provider, and its result is
				// cast to string.
				return (string)((IMarkupExtension)new TranslateExtension() { Text = key }).ProvideValue(null);
			}
		}
	}
}
