/*
 * Builds the visual tree for one watchlist row. The row is a four-column grid holding the stock
 * code with a tag, the match price, either the change value or the change percent, and the total
 * quantity, with a divider row beneath. The change-price label is the hub of the row: the code,
 * tag, match and percent labels bind their text or background color to it, so the single
 * converter-driven color set on it tints the whole row. Two lookup helpers walk parentValues in
 * order to resolve named elements and resources, and resource lookup falls back to the application
 * dictionary. LoadDataTemplate uses them to find the list view, the color converter and the
 * light-gray color.
 */
#pragma warning disable 1591

using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuateLor.Portable.Views.Info.Overview {
    
    
    public partial class OverViewView : global::Xamarin.Forms.ContentView {

        private sealed partial class WatchlistItemTemplate {

            /// <summary>
            /// Each call builds and returns a new grid, so every row gets its own labels, bindings
            /// and triggers.
            /// </summary>
            internal object LoadDataTemplate() {
                // Created before anything else so the labels that follow can name it as their
                // binding source.
                var changePrice = new Label();

                var grid = new Grid {
                    Margin = new Thickness(8, 0, 0, 0),
                    Padding = new Thickness(0, 1, 0, 1),
                    BackgroundColor = Color.Transparent,
                    ColumnSpacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                // A name scope on the grid registers changePrice as "changePrice" so name lookups
                // within this row can find it; StyleId takes the same name only when none was set.
                var nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);
                ((INameScope)nameScope).RegisterName("changePrice", changePrice);
                if (changePrice.StyleId == null) {
                    changePrice.StyleId = "changePrice";
                }

                // Star widths split the row in the ratio 1.2 : 1 : 1.3 : 1.6, where the second
                // column's default is one star; with 510 units available the columns get 120, 100,
                // 130 and 160.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.2, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.3, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.6, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5) });

                // Stock code with the exercise-right tag next to it
                var codeGrid = new Grid {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.Transparent,
                    ColumnSpacing = 0,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                codeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                codeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var stockCode = new Label();
                Grid.SetColumn(stockCode, 0);
                stockCode.SetBinding(Label.TextProperty, new Binding("StockCode"));
                stockCode.SetBinding(Label.TextColorProperty, new Binding("TextColor", source: changePrice));
                codeGrid.Children.Add(stockCode);

                var rightExercise = new Label {
                    Padding = new Thickness(0, 5, 0, 0),
                    FontSize = 10,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Start
                };
                Grid.SetColumn(rightExercise, 1);
                rightExercise.SetBinding(Label.TextProperty, new Binding("RighExercName"));
                rightExercise.SetBinding(Label.TextColorProperty, new Binding("TextColor", source: changePrice));
                codeGrid.Children.Add(rightExercise);

                // codeGrid sets no row or column, so it lands in row 0, column 0.
                grid.Children.Add(codeGrid);

                var matchPrice = new Label {
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                Grid.SetRow(matchPrice, 0);
                Grid.SetColumn(matchPrice, 1);
                // Following changePrice's background means the gray set by the IsChange1 trigger
                // also covers the match price.
                matchPrice.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor", source: changePrice));
                matchPrice.SetBinding(Label.TextProperty, new Binding("MatchPrice"));
                matchPrice.SetBinding(Label.TextColorProperty, new Binding("TextColor", source: changePrice));
                grid.Children.Add(matchPrice);

                changePrice.HorizontalOptions = LayoutOptions.EndAndExpand;
                changePrice.HorizontalTextAlignment = TextAlignment.End;
                Grid.SetRow(changePrice, 0);
                Grid.SetColumn(changePrice, 2);
                // The list view is found by name, and its binding context's ChangeIsVisible
                // decides whether the change value shows.
                changePrice.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.ChangeIsVisible", source: FindByName("WatchlistListView")));
                changePrice.SetBinding(Label.TextProperty, new Binding("ChangePrice"));
                // The color the converter derives from UpDown is the one the code, tag, match and
                // percent labels copy.
                changePrice.SetBinding(Label.TextColorProperty, new Binding("UpDown", converter: (IValueConverter)FindResource("ColorEffectConverter")));
                // While IsChange1 matches "true", the trigger sets a light-gray background; once
                // it stops matching, the background reverts.
                var changePriceTrigger = new DataTrigger(typeof(Label)) {
                    Binding = new Binding("IsChange1"),
                    Value = "true"
                };
                changePriceTrigger.Setters.Add(new Setter {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = FindResource("ColorFENNEVOLightGray")
                });
                changePrice.Triggers.Add(changePriceTrigger);
                grid.Children.Add(changePrice);

                // This label shares column 2 with changePrice and starts hidden. Its trigger shows
                // it only while ChangeIsVisible matches "false", so normally only one of the two
                // appears.
                var changePricePct = new Label {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    IsVisible = false
                };
                Grid.SetRow(changePricePct, 0);
                Grid.SetColumn(changePricePct, 2);
                // Copying changePrice's background lets the IsChange1 highlight apply to the
                // percent view as well.
                changePricePct.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor", source: changePrice));
                changePricePct.SetBinding(Label.TextProperty, new Binding("ChangePricePct"));
                changePricePct.SetBinding(Label.TextColorProperty, new Binding("TextColor", source: changePrice));
                var changePricePctTrigger = new DataTrigger(typeof(Label)) {
                    Binding = new Binding("BindingContext.ChangeIsVisible", source: FindByName("WatchlistListView")),
                    Value = "false"
                };
                changePricePctTrigger.Setters.Add(new Setter {
                    Property = VisualElement.IsVisibleProperty,
                    Value = true
                });
                changePricePct.Triggers.Add(changePricePctTrigger);
                grid.Children.Add(changePricePct);

                // The right margin of 8 balances the grid's left margin of 8.
                var totalQuantity = new Label {
                    Margin = new Thickness(0, 0, 8, 0),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    HorizontalTextAlignment = TextAlignment.End
                };
                Grid.SetRow(totalQuantity, 0);
                Grid.SetColumn(totalQuantity, 3);
                totalQuantity.SetBinding(Label.TextProperty, new Binding("TotalQttyHome"));
                // The same gray highlight is used here, keyed on IsTotalVol1. This label's text
                // color is not bound to changePrice, so it keeps its default color.
                var totalQuantityTrigger = new DataTrigger(typeof(Label)) {
                    Binding = new Binding("IsTotalVol1"),
                    Value = "true"
                };
                totalQuantityTrigger.Setters.Add(new Setter {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = FindResource("ColorFENNEVOLightGray")
                });
                totalQuantity.Triggers.Add(totalQuantityTrigger);
                grid.Children.Add(totalQuantity);

                var divider = new BoxView();
                // Row 1 spanning all four columns gives a full-width line under the row's data.
                Grid.SetRow(divider, 1);
                Grid.SetColumn(divider, 0);
                Grid.SetColumnSpan(divider, 4);
                // The cast unboxes the resource; if the key is found nowhere, FindResource returns
                // null and this cast throws.
                divider.BackgroundColor = (Color)FindResource("ColorFENNEVOLightGray");
                divider.HeightRequest = 1;
                divider.IsVisible = true;
                divider.VerticalOptions = LayoutOptions.FillAndExpand;
                grid.Children.Add(divider);

                return grid;
            }

            /// <summary>
            /// Checks the name scope of each bindable entry in parentValues in order and returns
            /// the first non-null match. Entries without a scope are skipped, and null is returned
            /// when nothing matches.
            /// </summary>
            private object FindByName(string name) {
                foreach (var parent in parentValues) {
                    if (parent is BindableObject bindable && NameScope.GetNameScope(bindable) is INameScope scope) {
                        var found = scope.FindByName(name);
                        if (found != null) {
                            return found;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// The first VisualElement in parentValues whose Resources hold the key wins. Entries
            /// that are not VisualElements are skipped. If none match, the application's resources
            /// are tried, and null is returned only when the key is missing there too.
            /// </summary>
            private object FindResource(string key) {
                foreach (var parent in parentValues) {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value)) {
                        return value;
                    }
                }
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue)) {
                    return appValue;
                }
                return null;
            }
        }
    }
}

#pragma warning restore 1591
