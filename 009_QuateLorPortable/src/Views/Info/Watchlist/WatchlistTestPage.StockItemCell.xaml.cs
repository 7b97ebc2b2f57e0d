/*
 * Builds, in code, the list cell for one watchlist stock row: an AbsoluteLayout holding an
 * 18-column, two-row grid of data-bound value stacks, with a separate stock-code stack laid over
 * the grid's first column. Tapping anywhere on the row runs the list view's view-model command
 * with the row's item as the parameter. Small static helpers add fixed-width or bound-width
 * columns, place stacked labels in a column, and create right-aligned bound labels. Colours come
 * from the page's resources first and then from the application's resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist {
	public partial class WatchlistTestPage : ContentPage {

		/// <summary>
		/// Each call returns a new cell whose bindings resolve against the row item the ListView
		/// assigns as the cell's BindingContext.
		/// </summary>
		private ViewCell CreateStockItemCell() {
			var cell = new ViewCell();

			var layout = new AbsoluteLayout {
				Margin = new Thickness(0),
				Padding = new Thickness(0),
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = GetColorResource("ColorFENNEVODarkGray")
			};

			var tap = new TapGestureRecognizer();
			// Setting the source to ContentListView resolves the path against the list view's
			// binding context rather than the row item, so every row shares one command.
			tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.StockItemTapCommand", source: ContentListView));
			// "." binds to the cell's own binding context, so the tapped row's item becomes the
			// command parameter.
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			layout.GestureRecognizers.Add(tap);

			var grid = new Grid {
				ColumnSpacing = 0.5,
				RowSpacing = 0,
				Padding = new Thickness(0),
				Margin = new Thickness(0),
				HeightRequest = 40,
				BackgroundColor = GetColorResource("ColorFENNEVODarkGray"),
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			// The width of 1 is proportional (full row), but the height of 43 is absolute, so the
			// flags set here mark only width as proportional; 43 is the 40 unit row plus room
			// for the thin separator row.
			AbsoluteLayout.SetLayoutBounds(grid, new Rectangle(0, 0, 1, 43));
			AbsoluteLayout.SetLayoutFlags(grid, AbsoluteLayoutFlags.WidthProportional);

			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			// The 0.1-unit absolute row holds only the separator, and the star row takes the rest
			// of the 40-unit height.
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.1) });

			// These calls create columns 0 to 17 in order. The column indexes passed to
			// AddColumnStack below, and the separator span of 18, depend on this order, so
			// inserting or removing a column shifts every index after it.
			AddColumn(grid, 80);
			AddColumn(grid, 50);
			AddColumn(grid, 50);
			AddBoundColumn(grid, "ColumnBuy4Width");
			AddColumn(grid, 60);
			AddColumn(grid, 60);
			AddColumn(grid, 60);
			AddColumn(grid, 60);
			AddColumn(grid, 60);
			AddColumn(grid, 80);
			AddColumn(grid, 60);
			AddColumn(grid, 60);
			AddColumn(grid, 60);
			AddBoundColumn(grid, "ColumnSell4Width");
			AddColumn(grid, 60);
			AddColumn(grid, 60);
			AddBoundColumn(grid, "ColumnRoomWidth");
			AddColumn(grid, 70);

			// Stock code
			var codeCellLabel = new Label { HorizontalOptions = LayoutOptions.CenterAndExpand };
			codeCellLabel.SetBinding(Label.TextProperty, "StockCode");
			codeCellLabel.SetBinding(Label.TextColorProperty, "ChangeColor1");
			// This stack sits under codeStack, which is drawn over the same 80-unit area, so
			// column 0 still reserves the width of the grid cell.
			var codeCell = AddColumnStack(grid, 0, codeCellLabel);
			codeCell.SetBinding(VisualElement.BackgroundColorProperty, "ChangeColor");

			// Reference price
			var refPriceLabel = CreateValueLabel("RefPriceValueStr");
			// GetColorResource reads the colour once when the cell is built, whereas the
			// SetDynamicResource calls below keep following later changes to the resource.
			refPriceLabel.TextColor = GetColorResource("ColorRefPrice");
			var refPriceCell = AddColumnStack(grid, 1, refPriceLabel);
			refPriceCell.BackgroundColor = GetColorResource("ColorWatchlistBg");

			// Ceiling and floor prices
			var ceilingLabel = CreateValueLabel("CeilingValueStr");
			ceilingLabel.SetDynamicResource(Label.TextColorProperty, "ColorCeilPrice");
			var floorLabel = CreateValueLabel("FloorPriceValueStr");
			floorLabel.SetDynamicResource(Label.TextColorProperty, "ColorFloorPrice");
			var ceilingFloorCell = AddColumnStack(grid, 2, ceilingLabel, floorLabel);
			ceilingFloorCell.BackgroundColor = GetColorResource("ColorWatchlistBg");

			// Buy levels
			var buy4Cell = AddColumnStack(grid, 3,
				CreateValueLabel("BuyPrice4ValueStr", "ColorBuy4"),
				CreateValueLabel("BuyQty4ValueStr", "ColorBuy4"));
			// Visibility takes the bound value unchanged: true shows the stack and false hides it.
			// The column width still comes from ColumnBuy4Width.
			buy4Cell.SetBinding(VisualElement.IsVisibleProperty, "IsHiddenBuyQty4");
			buy4Cell.SetBinding(VisualElement.BackgroundColorProperty, "ColorBuyBg4");

			var buy3Cell = AddColumnStack(grid, 4,
				CreateValueLabel("BuyPrice3ValueStr", "ColorBuy3"),
				CreateValueLabel("BuyQty3ValueStr", "ColorBuy3"));
			buy3Cell.SetBinding(VisualElement.BackgroundColorProperty, "ColorBuyBg3");

			var buy2Cell = AddColumnStack(grid, 5,
				CreateValueLabel("BuyPrice2ValueStr", "ColorBuy2"),
				CreateValueLabel("BuyQty2ValueStr", "ColorBuy2"));
			buy2Cell.SetBinding(VisualElement.BackgroundColorProperty, "ColorBuyBg2");

			var buy1Cell = AddColumnStack(grid, 6,
				CreateValueLabel("BuyPrice1ValueStr", "ColorBuy1"),
				CreateValueLabel("BuyQty1ValueStr", "ColorBuy1"));
			buy1Cell.SetBinding(VisualElement.BackgroundColorProperty, "ColorBuyBg1");

			// Match
			var matchCell = AddColumnStack(grid, 7,
				CreateValueLabel("MatchPriceValue", "ChangeColor"),
				CreateValueLabel("MatchQtyValueStr", "ChangeColor"));
			matchCell.SetBinding(VisualElement.BackgroundColorProperty, "ChangeColorBg");

			// Change
			var changeCell = AddColumnStack(grid, 8,
				CreateValueLabel("ChangePrice"),
				CreateValueLabel("ChangePricePct"));
			changeCell.SetBinding(VisualElement.BackgroundColorProperty, "ChangeColorBg");

			// Total quantity
			var totalQttyCell = AddColumnStack(grid, 9, CreateValueLabel("TotalQttyValueStr"));
			totalQttyCell.SetBinding(VisualElement.BackgroundColorProperty, "ColorTotalQttyBg");

			// Sell levels
			var sell1Cell = AddColumnStack(grid, 10,
				CreateValueLabel("SellPrice1ValueStr", "ColorSell1"),
				CreateValueLabel("SellQty1ValueStr", "ColorSell1"));
			sell1Cell.SetBinding(VisualElement.BackgroundColorProperty, "ColorSellBg1");

			var sell2Cell = AddColumnStack(grid, 11,
				CreateValueLabel("SellPrice2ValueStr", "ColorSell2"),
				CreateValueLabel("SellQty2ValueStr", "ColorSell2"));
			sell2Cell.SetBinding(VisualElement.BackgroundColorProperty, "ColorSellBg2");

			var sell3Cell = AddColumnStack(grid, 12,
				CreateValueLabel("SellPrice3ValueStr", "ColorSell3"),
				CreateValueLabel("SellQty3ValueStr", "ColorSell3"));
			sell3Cell.SetBinding(VisualElement.BackgroundColorProperty, "ColorSellBg3");

			var sell4Cell = AddColumnStack(grid, 13,
				CreateValueLabel("SellPrice4ValueStr", "ColorSell4"),
				CreateValueLabel("SellQty4ValueStr", "ColorSell4"));
			sell4Cell.SetBinding(VisualElement.IsVisibleProperty, "IsHiddenSellQty4");
			sell4Cell.SetBinding(VisualElement.BackgroundColorProperty, "ColorSellBg4");

			// Open
			var openCell = AddColumnStack(grid, 14, CreateValueLabel("OpenPriceValueStr", "ColorOpen"));
			openCell.SetBinding(VisualElement.BackgroundColorProperty, "ColorOpenBg");

			// Highest and lowest
			var highLowCell = AddColumnStack(grid, 15,
				CreateValueLabel("HighestPriceValueStr", "ColorHighest"),
				CreateValueLabel("LowestPriceValueStr", "ColorLowest"));
			highLowCell.SetBinding(VisualElement.BackgroundColorProperty, "ColorHighestBg");

			// Room
			var roomCell = AddColumnStack(grid, 16, CreateValueLabel("Room"));
			roomCell.SetBinding(VisualElement.IsVisibleProperty, "IsHiddenRoom");
			roomCell.SetBinding(VisualElement.BackgroundColorProperty, "ColorRoomBg");

			// Foreign buy and sell
			var foreignCell = AddColumnStack(grid, 17,
				CreateValueLabel("ForeignBuyQtty"),
				CreateValueLabel("ForeignSellQtty"));
			foreignCell.SetBinding(VisualElement.BackgroundColorProperty, "ColorForeignBuyQttyBg");

			var separator = new BoxView {
				CornerRadius = new CornerRadius(0),
				BackgroundColor = GetColorResource("ColorFENNEVODarkGray")
			};
			// The separator is placed in row 1 at column 0 and then spanned across all 18 columns
			// to form the full-width bottom line.
			grid.Children.Add(separator, 0, 1);
			Grid.SetColumnSpan(separator, 18);

			layout.Children.Add(grid);

			// Fixed stock code column
			var codeStack = new StackLayout {
				HeightRequest = 40,
				WidthRequest = 80,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			codeStack.SetBinding(VisualElement.BackgroundColorProperty, "ChangeColor");
			// No layout flags are set here, so position and size are both absolute. The 80 width
			// matches column 0, and the 43 height matches the grid's bounds.
			AbsoluteLayout.SetLayoutBounds(codeStack, new Rectangle(0, 0, 80, 43));

			var codeLabel = new Label {
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				HorizontalTextAlignment = TextAlignment.Center
			};
			codeLabel.SetBinding(Label.TextProperty, "StockCode");
			codeLabel.SetBinding(Label.TextColorProperty, "ChangeColor1");
			codeStack.Children.Add(codeLabel);

			// This child is added after the grid, so it is drawn on top of the grid's first
			// column.
			layout.Children.Add(codeStack);

			cell.View = layout;
			return cell;
		}

		private static void AddColumn(Grid grid, double width) {
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width) });
		}

		private static void AddBoundColumn(Grid grid, string widthPath) {
			var column = new ColumnDefinition();
			// The path resolves against the row item, so each row's item supplies the width of
			// these columns, for example to collapse them.
			column.SetBinding(ColumnDefinition.WidthProperty, widthPath);
			grid.ColumnDefinitions.Add(column);
		}

		/// <summary>
		/// The children are stacked vertically in row 0 of the given column. With a single child,
		/// the stack holds one label.
		/// </summary>
		private static StackLayout AddColumnStack(Grid grid, int column, params View[] children) {
			var stack = new StackLayout();
			foreach (var child in children)
				stack.Children.Add(child);
			grid.Children.Add(stack, column, 0);
			return stack;
		}

		/// <summary>
		/// The text is right-aligned. When colorPath is null, no colour binding is made, and the
		/// label keeps its default text colour.
		/// </summary>
		private static Label CreateValueLabel(string textPath, string colorPath = null) {
			var label = new Label { HorizontalTextAlignment = TextAlignment.End };
			label.SetBinding(Label.TextProperty, textPath);
			if (colorPath != null)
				label.SetBinding(Label.TextColorProperty, colorPath);
			return label;
		}

		private Color GetColorResource(string key) {
			// A key found in the page's own dictionary takes precedence. The cast throws if the
			// stored value is not a Color.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return (Color)value;
			// As the fallback, the application dictionary's indexer is used, which throws when the
			// key is missing there as well.
			return (Color)Application.Current.Resources[key];
		}
	}
}
