/*
 * Builds one watchlist row in code as a data-template cell whose views bind to a per-stock item. A
 * 15-column grid shows the stock code and its price columns, and a second row holds a separator
 * line. An overlay drawn over column 0 repeats the stock code and takes taps for the order menu.
 * Small factory helpers create the column stacks, the right-aligned labels, the two-line labels,
 * and the triggers that hide zero values. Colors come from static resources, looked up first in
 * the parent chain and then at application level, except where a color is bound to the item or set
 * as a dynamic resource.
 */
using System.ComponentModel;
using QuateLor.Portable.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    public partial class WatchlistPage2 : ContentPage
    {
        private sealed partial class WatchlistItemTemplate
        {
            /// <summary>
            /// Fixed widths for grid columns 1 through 14, in order. Column 0 is not in this array
            /// because its width is bound to the item. These 14 entries plus column 0 give the 15
            /// columns that the separator spans, so adding a column means changing both this array
            /// and the span.
            /// </summary>
            private static readonly double[] ColumnWidths =
            {
                50, 50, 60, 60, 65, 60, 60, 65, 60, 60, 80, 60, 60, 75
            };

            /// <summary>
            /// Builds a new cell each time it is called, including fresh event subscriptions to the
            /// page's handlers on the value labels. Static colors are read once here, so a later
            /// change to those resources does not reach a cell that already exists.
            /// </summary>
            internal object LoadDataTemplate()
            {
                CustomViewCell cell = new CustomViewCell();
                // Turns off the custom cell's selection highlight for these rows.
                cell.SetValue(CustomViewCell.HighlightSelectionProperty, false);

                AbsoluteLayout container = new AbsoluteLayout();
                container.Margin = new Thickness(0);
                container.Padding = new Thickness(0);
                container.BackgroundColor = (Color)GetStaticResource("ColorFENNEVODarkGray");
                container.HorizontalOptions = LayoutOptions.FillAndExpand;
                container.VerticalOptions = LayoutOptions.FillAndExpand;

                Grid views = new Grid();
                views.Margin = new Thickness(0);
                views.Padding = new Thickness(0);
                // Proportional width 1 with an absolute height of 43 is interpreted under the
                // WidthProportional flag set here, so changing those flags changes the meaning of
                // these numbers.
                AbsoluteLayout.SetLayoutFlags(views, AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(views, new Rectangle(0, 0, 1, 43));
                views.BackgroundColor = (Color)GetStaticResource("ColorFENNEVODarkGray");
                // The half-unit column spacing lets the grid's dark-gray background show through
                // between the column stacks as thin dividers.
                views.ColumnSpacing = 0.5;
                views.HeightRequest = 40;
                // The grid is disabled, so taps on a row are handled by the stock-code overlay
                // added to the container later.
                views.IsEnabled = false;
                views.RowSpacing = 0;
                views.VerticalOptions = LayoutOptions.FillAndExpand;
                views.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                // The 0.1-high second row holds only the separator BoxView that is added below.
                views.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.1) });
                ColumnDefinition stockCodeColumn = new ColumnDefinition();
                // Column 0's width comes from the item's ColumnStockCodeWidth. The overlay binds
                // its WidthRequest to the same path so that it stays aligned with this column.
                stockCodeColumn.SetBinding(ColumnDefinition.WidthProperty, "ColumnStockCodeWidth");
                views.ColumnDefinitions.Add(stockCodeColumn);
                foreach (double width in ColumnWidths)
                    views.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width) });

                StackLayout stockCodeStack = new StackLayout();
                Grid.SetRow(stockCodeStack, 0);
                Grid.SetColumn(stockCodeStack, 0);
                // The stock-code cell takes both its background and its text color from the item.
                // This lets its color follow the price change, unlike the fixed resource
                // backgrounds of the other columns.
                stockCodeStack.SetBinding(VisualElement.BackgroundColorProperty, "ChangeColor");
                Label stockCodeLabel = new Label();
                stockCodeLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
                stockCodeLabel.SetBinding(Label.TextProperty, "StockCode");
                stockCodeLabel.SetBinding(Label.TextColorProperty, "ChangeColor1");
                stockCodeStack.Children.Add(stockCodeLabel);
                views.Children.Add(stockCodeStack);

                StackLayout refPriceStack = CreateColumn(1, "ColorWatchlistBg1");
                Label refPriceLabel = CreateValueLabel("RefPriceValueStr");
                refPriceLabel.TextColor = (Color)GetStaticResource("ColorRefPrice");
                refPriceStack.Children.Add(refPriceLabel);
                views.Children.Add(refPriceStack);

                StackLayout ceilingFloorStack = CreateColumn(2, "ColorWatchlistBg1");
                Label ceilingLabel = CreateValueLabel("CeilingValueStr");
                ((IDynamicResourceHandler)ceilingLabel).SetDynamicResource(Label.TextColorProperty, "ColorCeilPrice");
                ceilingFloorStack.Children.Add(ceilingLabel);
                Label floorLabel = CreateValueLabel("FloorPriceValueStr");
                ((IDynamicResourceHandler)floorLabel).SetDynamicResource(Label.TextColorProperty, "ColorFloorPrice");
                ceilingFloorStack.Children.Add(floorLabel);
                views.Children.Add(ceilingFloorStack);

                StackLayout buy3Stack = CreateColumn(3, "ColorWatchlistBg");
                // The three buy levels fill columns 3, 2, 1 from left to right in columns 3 to 5.
                // The sell levels then fill columns 1 to 3 in columns 8 to 10, so the best prices
                // sit next to the match and change columns.
                buy3Stack.Children.Add(CreateTwoLineLabel(root.WatchList_PropertyChanged, "ColorBuy3", "BuyPrice3ValueStr", "BuyQty3ValueStr"));
                views.Children.Add(buy3Stack);

                StackLayout buy2Stack = CreateColumn(4, "ColorWatchlistBg");
                buy2Stack.Children.Add(CreateTwoLineLabel(root.WatchList_PropertyChanged, "ColorBuy2", "BuyPrice2ValueStr", "BuyQty2ValueStr"));
                views.Children.Add(buy2Stack);

                StackLayout buy1Stack = CreateColumn(5, "ColorWatchlistBg");
                buy1Stack.Children.Add(CreateTwoLineLabel(root.WatchList_PropertyChanged, "ColorBuy1", "BuyPrice1ValueStr", "BuyQty1ValueStr"));
                views.Children.Add(buy1Stack);

                StackLayout matchStack = CreateColumn(6, "ColorWatchlistBg1");
                Label matchLabel = CreateTwoLineLabel(root.WatchListBGLight_PropertyChanged, "ChangeColor", "MatchPriceValueStr", "MatchQtyValueStr");
                // The match label is hidden while MatchPriceValue equals "0". The trigger restores
                // visibility once the value changes.
                matchLabel.Triggers.Add(CreateHiddenWhenZeroTrigger("MatchPriceValue"));
                matchStack.Children.Add(matchLabel);
                views.Children.Add(matchStack);

                StackLayout changeStack = CreateColumn(7, "ColorWatchlistBg1");
                Label changeLabel = CreateTwoLineLabel(root.WatchListBGLight_PropertyChanged, "ChangeColor", "ChangePrice", "ChangePricePct");
                // The change label is hidden in the same way while ChangePrice is "0".
                changeLabel.Triggers.Add(CreateHiddenWhenZeroTrigger("ChangePrice"));
                changeStack.Children.Add(changeLabel);
                views.Children.Add(changeStack);

                StackLayout sell1Stack = CreateColumn(8, "ColorWatchlistBg");
                sell1Stack.Children.Add(CreateTwoLineLabel(root.WatchList_PropertyChanged, "ColorSell1", "SellPrice1ValueStr", "SellQty1ValueStr"));
                views.Children.Add(sell1Stack);

                StackLayout sell2Stack = CreateColumn(9, "ColorWatchlistBg");
                sell2Stack.Children.Add(CreateTwoLineLabel(root.WatchList_PropertyChanged, "ColorSell2", "SellPrice2ValueStr", "SellQty2ValueStr"));
                views.Children.Add(sell2Stack);

                StackLayout sell3Stack = CreateColumn(10, "ColorWatchlistBg");
                sell3Stack.Children.Add(CreateTwoLineLabel(root.WatchList_PropertyChanged, "ColorSell3", "SellPrice3ValueStr", "SellQty3ValueStr"));
                views.Children.Add(sell3Stack);

                StackLayout totalQttyStack = CreateColumn(11, "ColorWatchlistBg1");
                totalQttyStack.Children.Add(CreateValueLabel("TotalQttyValueStr", root.WatchListBGLight_PropertyChanged));
                views.Children.Add(totalQttyStack);

                StackLayout openPriceStack = CreateColumn(12, "ColorWatchlistBg1");
                Label openPriceLabel = CreateValueLabel("OpenPriceValueStr", root.WatchListBGLight_PropertyChanged);
                openPriceLabel.SetBinding(Label.TextColorProperty, "ColorOpen");
                openPriceStack.Children.Add(openPriceLabel);
                views.Children.Add(openPriceStack);

                StackLayout highLowStack = CreateColumn(13, "ColorWatchlistBg1");
                // A null color path leaves the label's text color unbound, so the high and low
                // lines can each be colored separately through their spans below.
                Label highLowLabel = CreateTwoLineLabel(root.WatchListBGLight_PropertyChanged, null, "HighestPriceValueStr", "LowestPriceValueStr");
                // Index 0 and index 2 are the two bound spans created by CreateTwoLineLabel. Index
                // 1 is the line break, so any change to that span order breaks these bindings.
                highLowLabel.FormattedText.Spans[0].SetBinding(Span.TextColorProperty, "ColorHighest");
                highLowLabel.FormattedText.Spans[2].SetBinding(Span.TextColorProperty, "ColorLowest");
                highLowStack.Children.Add(highLowLabel);
                views.Children.Add(highLowStack);

                StackLayout foreignStack = CreateColumn(14, "ColorWatchlistBg1");
                // Right padding keeps the last column's right-aligned text away from the row edge.
                foreignStack.Padding = new Thickness(0, 0, 8, 0);
                foreignStack.Children.Add(CreateTwoLineLabel(root.WatchListBGLight_PropertyChanged, null, "ForeignBuyQttyStr", "ForeignSellQttyStr"));
                views.Children.Add(foreignStack);

                BoxView separator = new BoxView();
                Grid.SetRow(separator, 1);
                Grid.SetColumn(separator, 0);
                // Spans all 15 columns: the bound stock-code column plus the 14 fixed ones.
                Grid.SetColumnSpan(separator, 15);
                separator.BackgroundColor = (Color)GetStaticResource("ColorFENNEVODarkGray");
                separator.CornerRadius = new CornerRadius(0);
                views.Children.Add(separator);

                // Later children of an AbsoluteLayout are drawn above earlier ones. Because the
                // grid is added first, the overlay added below covers its column 0.
                container.Children.Add(views);

                StackLayout stockCodeOverlay = new StackLayout();
                // No layout flags are set on the overlay, so the bound StockCodeLayoutBounds are
                // read as absolute values within the container.
                stockCodeOverlay.SetBinding(AbsoluteLayout.LayoutBoundsProperty, "StockCodeLayoutBounds");
                stockCodeOverlay.SetBinding(VisualElement.BackgroundColorProperty, "ChangeColor");
                stockCodeOverlay.HeightRequest = 40;
                stockCodeOverlay.VerticalOptions = LayoutOptions.FillAndExpand;
                stockCodeOverlay.SetBinding(VisualElement.WidthRequestProperty, "ColumnStockCodeWidth");
                TapGestureRecognizer menuOrderTap = new TapGestureRecognizer();
                // This is the only gesture in the row. A tap anywhere on the overlay goes to the
                // page's MenuOrder_OnTapped.
                menuOrderTap.Tapped += root.MenuOrder_OnTapped;
                stockCodeOverlay.GestureRecognizers.Add(menuOrderTap);

                Grid columns = new Grid();
                columns.Margin = new Thickness(0, 5);
                columns.ColumnSpacing = 0;
                columns.HorizontalOptions = LayoutOptions.Center;
                columns.VerticalOptions = LayoutOptions.FillAndExpand;
                // Two auto-sized columns kept centered: the stock code on the left and the small
                // RighExercName text beside it.
                columns.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                columns.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                Label stockCodeTitle = new Label();
                Grid.SetColumn(stockCodeTitle, 0);
                stockCodeTitle.HorizontalOptions = LayoutOptions.CenterAndExpand;
                stockCodeTitle.HorizontalTextAlignment = TextAlignment.Center;
                stockCodeTitle.SetBinding(Label.TextProperty, "StockCode");
                stockCodeTitle.SetBinding(Label.TextColorProperty, "ChangeColor1");
                stockCodeTitle.VerticalTextAlignment = TextAlignment.Center;
                columns.Children.Add(stockCodeTitle);

                Label rightNameLabel = new Label();
                Grid.SetColumn(rightNameLabel, 1);
                rightNameLabel.FontFamily = (string)GetStaticResource("FontFamilyRegular");
                rightNameLabel.FontSize = 10;
                rightNameLabel.HorizontalOptions = LayoutOptions.Start;
                rightNameLabel.SetBinding(Label.TextProperty, "RighExercName");
                rightNameLabel.SetBinding(Label.TextColorProperty, "ChangeColor1");
                // Start alignment on both axes puts the smaller name at the top, next to the
                // larger code, like a superscript.
                rightNameLabel.VerticalOptions = LayoutOptions.Start;
                columns.Children.Add(rightNameLabel);

                stockCodeOverlay.Children.Add(columns);
                container.Children.Add(stockCodeOverlay);

                cell.View = container;
                return cell;
            }

            /// <summary>
            /// Creates an empty stack for grid row 0 at the given column. Its background is read
            /// once from the static resource named by backgroundKey. The caller adds the stack to
            /// the grid.
            /// </summary>
            private StackLayout CreateColumn(int column, string backgroundKey)
            {
                StackLayout stack = new StackLayout();
                Grid.SetRow(stack, 0);
                Grid.SetColumn(stack, column);
                stack.BackgroundColor = (Color)GetStaticResource(backgroundKey);
                return stack;
            }

            /// <summary>
            /// Creates a right-aligned label whose text is bound to textPath. The page handler is
            /// attached only when one is passed, so labels built without it raise no page events.
            /// </summary>
            private static Label CreateValueLabel(string textPath, PropertyChangedEventHandler propertyChanged = null)
            {
                Label label = new Label();
                label.HorizontalTextAlignment = TextAlignment.End;
                if (propertyChanged != null)
                    label.PropertyChanged += propertyChanged;
                label.SetBinding(Label.TextProperty, textPath);
                return label;
            }

            /// <summary>
            /// Builds a right-aligned label that shows two bound values as a three-span formatted
            /// text: first value, line break, second value. MaxLines of 2 limits it to those two
            /// lines. The handler is always subscribed, and the label's text color is bound only
            /// when colorPath is not null.
            /// </summary>
            private static Label CreateTwoLineLabel(PropertyChangedEventHandler propertyChanged, string colorPath, string firstPath, string secondPath)
            {
                Label label = new Label();
                label.HorizontalTextAlignment = TextAlignment.End;
                label.MaxLines = 2;
                label.PropertyChanged += propertyChanged;
                if (colorPath != null)
                    label.SetBinding(Label.TextColorProperty, colorPath);
                FormattedString formattedText = new FormattedString();
                formattedText.Spans.Add(CreateBoundSpan(firstPath));
                formattedText.Spans.Add(new Span { Text = "\n" });
                formattedText.Spans.Add(CreateBoundSpan(secondPath));
                label.FormattedText = formattedText;
                return label;
            }

            private static Span CreateBoundSpan(string path)
            {
                Span span = new Span();
                // OneWay: the span only shows the item's value and never writes back to it.
                span.SetBinding(Span.TextProperty, path, BindingMode.OneWay);
                return span;
            }

            /// <summary>
            /// Hides the label whose Triggers collection this is added to while the bound value at
            /// path matches "0". The type passed to the constructor limits the trigger to Label
            /// targets.
            /// </summary>
            private static DataTrigger CreateHiddenWhenZeroTrigger(string path)
            {
                DataTrigger trigger = new DataTrigger(typeof(Label));
                trigger.Binding = new Binding(path);
                trigger.Value = "0";
                trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                return trigger;
            }

            /// <summary>
            /// Resolves a resource key by walking parentValues in order, reading a VisualElement's
            /// Resources or a bare ResourceDictionary. The first dictionary that holds the key
            /// wins, so an earlier parent can override a later one. If no parent holds the key, the
            /// application's resources are read directly with the indexer and no TryGetValue check.
            /// </summary>
            private object GetStaticResource(string key)
            {
                foreach (object parent in parentValues)
                {
                    // Entries that are neither a VisualElement nor a ResourceDictionary give null
                    // here and are skipped.
                    ResourceDictionary resources = parent is VisualElement element
                        ? element.Resources
                        : parent as ResourceDictionary;
                    if (resources != null && resources.TryGetValue(key, out object value))
                        return value;
                }
                return Application.Current.Resources[key];
            }
        }
    }
}
