/*
 * Builds in code the visual tree for one row of an index list: a white two-column grid whose left
 * cell holds the index figures and whose right cell holds a tappable star image, with a thin
 * separator row beneath. Label text, colors and visibility bind to properties of the row's binding
 * context. Taps on the figures or on the star run commands taken from the list view's binding
 * context, with the row item as the parameter. Shared font and color values are looked up by key,
 * first in the page's resources and then in the application's.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Indexes
{
	public partial class IndexesPage : ContentPage
	{
		private object LoadIndexItemTemplate()
		{
			// Added without a key, this style is implicit, so it applies to every Label inside
			// indexGrid; codeLabel overrides the horizontal settings locally to sit left.
			var labelStyle = new Style(typeof(Label));
			labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = new OnPlatform<double> { Android = 16d, iOS = 16d } });
			labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = FindTemplateResource("FontFamilyRegular") });
			labelStyle.Setters.Add(new Setter { Property = Label.MaxLinesProperty, Value = 1 });
			labelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
			labelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End });
			labelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.End });
			labelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0d) });
			var itemResources = new ResourceDictionary();
			itemResources.Add(labelStyle);

			var root = new Grid
			{
				Padding = new Thickness(8d, 0d, 0d, 0d),
				BackgroundColor = Color.White,
				ColumnSpacing = 0d,
				RowSpacing = 0d,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			// Star widths split the row 5.1 to 0.4, so the figures get about 93% of the width (5.1
			// / 5.5) and the star cell about 7%.
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5.1, GridUnitType.Star) });
			root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.4, GridUnitType.Star) });
			root.RowDefinitions.Add(new RowDefinition());
			// This second row holds the separator: 0.5 absolute units tall by default and 1 on
			// tablets, while the first row keeps the default star height and takes the remaining
			// space.
			root.RowDefinitions.Add(new RowDefinition
			{
				Height = new OnIdiom<GridLength>
				{
					Default = new OnPlatform<GridLength> { Android = new GridLength(0.5), iOS = new GridLength(0.5) },
					Tablet = new OnPlatform<GridLength> { Android = new GridLength(1), iOS = new GridLength(1) }
				}
			});

			var indexGrid = new Grid
			{
				Resources = itemResources,
				Margin = new Thickness(0d),
				Padding = new Thickness(0d),
				VerticalOptions = LayoutOptions.Center
			};
			var indexTap = new TapGestureRecognizer();
			// The source is the list view, so the path reaches the page-level view model through
			// its BindingContext rather than the row item; the "." binding below passes the row
			// item itself as the command parameter.
			indexTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.IndexItemCommand", source: HNXListView));
			indexTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			indexGrid.GestureRecognizers.Add(indexTap);
			// Column shares are 1.5, 0.9, 1.3 and 1.4 of 5.1 in total; for example, the code
			// column gets 1.5 / 5.1, about 29% of indexGrid.
			indexGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
			indexGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.9, GridUnitType.Star) });
			indexGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.3, GridUnitType.Star) });
			indexGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.4, GridUnitType.Star) });

			var codeLabel = new Label
			{
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start
			};
			codeLabel.SetBinding(Label.TextProperty, "IndexCode");
			// The key must resolve, because a null result from FindTemplateResource cannot be
			// unboxed to Color and throws.
			codeLabel.TextColor = (Color)FindTemplateResource("ColorFENNEVOBlue");
			indexGrid.Children.Add(codeLabel);

			var valueLabel = new Label();
			Grid.SetColumn(valueLabel, 1);
			// Index_PropertyChanged is attached to every figure label except codeLabel.
			valueLabel.PropertyChanged += Index_PropertyChanged;
			valueLabel.SetBinding(Label.TextProperty, "IndexValue");
			valueLabel.SetBinding(Label.TextColorProperty, "ChangeColor");
			indexGrid.Children.Add(valueLabel);

			var changeLabel = new Label();
			// The change label and the percent label share column 2; only their IsVisible bindings
			// decide which one shows, and if both flags are true they draw over each other.
			Grid.SetColumn(changeLabel, 2);
			changeLabel.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleChange", BindingMode.OneWay);
			changeLabel.PropertyChanged += Index_PropertyChanged;
			changeLabel.SetBinding(Label.TextProperty, "Change");
			changeLabel.SetBinding(Label.TextColorProperty, "ChangeColor");
			indexGrid.Children.Add(changeLabel);

			var changePercentLabel = new Label();
			Grid.SetColumn(changePercentLabel, 2);
			changePercentLabel.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleChangePct", BindingMode.OneWay);
			changePercentLabel.PropertyChanged += Index_PropertyChanged;
			changePercentLabel.SetBinding(Label.TextProperty, "ChangePercent");
			changePercentLabel.SetBinding(Label.TextColorProperty, "ChangeColor");
			indexGrid.Children.Add(changePercentLabel);

			var quantityLabel = new Label();
			// Quantity and total value share column 3 in the same way, switched by their own
			// visibility flags.
			Grid.SetColumn(quantityLabel, 3);
			quantityLabel.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleQuantity", BindingMode.OneWay);
			quantityLabel.PropertyChanged += Index_PropertyChanged;
			quantityLabel.SetBinding(Label.TextProperty, "TotalQty");
			quantityLabel.TextColor = Color.Black;
			indexGrid.Children.Add(quantityLabel);

			var totalValueLabel = new Label();
			Grid.SetColumn(totalValueLabel, 3);
			totalValueLabel.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleValue", BindingMode.OneWay);
			totalValueLabel.PropertyChanged += Index_PropertyChanged;
			totalValueLabel.SetBinding(Label.TextProperty, "TotalValue");
			totalValueLabel.TextColor = Color.Black;
			indexGrid.Children.Add(totalValueLabel);

			root.Children.Add(indexGrid);

			var starLayout = new StackLayout
			{
				Margin = new Thickness(0d),
				Padding = new Thickness(6d, 2d, 6d, 2d),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(starLayout, 0);
			// indexGrid was given no row or column, so it sits in row 0, column 0, beside this
			// star cell.
			Grid.SetColumn(starLayout, 1);
			var starTap = new TapGestureRecognizer();
			starTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemHnxIndexStarCommand", source: HNXListView));
			starTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			starLayout.GestureRecognizers.Add(starTap);

			var starImage = new SvgCachedImage
			{
				Margin = new Thickness(0d, 0d, 0d, 0d),
				Aspect = Aspect.AspectFit,
				HeightRequest = 20d,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			starImage.SetBinding(SvgCachedImage.SourceProperty, "ImageStarSource");
			starImage.VerticalOptions = LayoutOptions.CenterAndExpand;
			// The fixed 20 by 20 size keeps the star the same size whatever the SVG's own
			// dimensions.
			starImage.WidthRequest = 20d;
			starLayout.Children.Add(starImage);

			root.Children.Add(starLayout);

			var separator = new BoxView
			{
				Margin = new Thickness(0d)
			};
			Grid.SetRow(separator, 1);
			Grid.SetColumn(separator, 0);
			// Spanning both columns runs the line under the star as well; only the root's 8-unit
			// left padding insets it.
			Grid.SetColumnSpan(separator, 2);
			separator.BackgroundColor = (Color)FindTemplateResource("ColorFENNEVOLightGray");
			separator.HorizontalOptions = LayoutOptions.FillAndExpand;
			separator.VerticalOptions = LayoutOptions.EndAndExpand;
			root.Children.Add(separator);

			return root;
		}

		/// <summary>
		/// The page's resources are searched first, so a page-level key shadows an
		/// application-level one. The method returns null when neither dictionary has the key, or
		/// when no application exists.
		/// </summary>
		private object FindTemplateResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
