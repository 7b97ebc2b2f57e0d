/*
 * Builds in code the header and the cell content for the first buy-level column of a watchlist
 * page. The header is a white, single-line, centered label. Its background and font come from
 * resources, found by searching the parent elements first and then the application. The cell is a
 * vertical stack of two labels bound to the row's price and quantity text, with its own background
 * binding.
 */
using QuateLor.Portable.Helpers;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info {
    public partial class WatchlistPage : global::Xamarin.Forms.ContentPage {
        private sealed partial class BuyPrice1HeaderTemplate {
            internal object LoadDataTemplate() {
                var label = new Label {
                    BackgroundColor = (Color) FindResource("ColorWatchlistHeader"),
                    FontFamily = (string) FindResource("FontFamilyRegular"),
                    FontSize = 12d,
                    HorizontalTextAlignment = TextAlignment.Center,
                    MaxLines = 1,
                    Text = (string) ((IMarkupExtension) new TranslateExtension { Text = "BUY1" }).ProvideValue(null),
                    TextColor = Color.White,
                    VerticalTextAlignment = TextAlignment.Center
                };
                return label;
            }

            /// <summary>
            /// Returns the first match found among the parentValues that are VisualElements,
            /// checked in order; entries of other types are skipped. If nothing matches, it falls
            /// back to the application dictionary, whose indexer throws for a missing key.
            /// </summary>
            private object FindResource(string key) {
                foreach (var parent in parentValues) {
                    var resources = (parent as VisualElement)?.Resources;
                    if (resources != null && resources.TryGetValue(key, out var value)) {
                        return value;
                    }
                }

                return Application.Current.Resources[key];
            }
        }

        private sealed /*auto*/ class BuyPrice1CellTemplate {
            internal object[] parentValues;
            internal WatchlistPage root;

            internal object LoadDataTemplate() {
                var priceLabel = new Label();
                priceLabel.SetBinding(Label.TextProperty, "BuyPrice1ValueStr");
                // Both labels bind their text color to the same ColorBuy1 property, so price and
                // quantity always share one color.
                priceLabel.SetBinding(Label.TextColorProperty, "ColorBuy1");

                var qtyLabel = new Label();
                qtyLabel.SetBinding(Label.TextProperty, "BuyQty1ValueStr");
                qtyLabel.SetBinding(Label.TextColorProperty, "ColorBuy1");

                var layout = new StackLayout {
                    Padding = new Thickness(4d, 0d, 4d, 0d),
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0d,
                    VerticalOptions = LayoutOptions.Center
                };
                // The background is bound on the stack rather than on the labels, so the color
                // also fills the 4-unit side padding.
                layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorBuyBg1");
                layout.Children.Add(priceLabel);
                layout.Children.Add(qtyLabel);
                return layout;
            }
        }

        private sealed partial class MatchPriceHeaderTemplate {
            internal object[] parentValues;
            internal WatchlistPage root;
        }
    }
}
