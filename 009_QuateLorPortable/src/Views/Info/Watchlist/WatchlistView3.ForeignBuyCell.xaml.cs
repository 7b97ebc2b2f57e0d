/*
 * Builds a label cell that shows a watchlist item's foreign-buy value right-aligned in up to two
 * lines, with the text and background each bound to that value through a different converter.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist {
    public partial class WatchlistView3 : ContentView {

        /// <summary>
        /// Looks in this view's own resources first, then falls back to the application-wide
        /// dictionary.
        /// </summary>
        private object FindResource (string key) {
            if (Resources != null && Resources.TryGetValue (key, out var value))
                return value;
            return Application.Current?.Resources[key];
        }

        private object CreateForeignBuyCell () {
            var label = new Label {
                Margin = new Thickness (0),
                Padding = new Thickness (0, 0, 3, 0),
                FontFamily = (string)FindResource ("FontFamilyRegular"),
                FontSize = (double)FindResource ("CellTextSize"),
                HorizontalTextAlignment = TextAlignment.End,
                MaxLines = 2,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The text updates one-way from the item and passes parameter "0" to the converter.
            label.SetBinding (Label.TextProperty, new Binding (
                "Item.ForeignBuyColumnStr",
                BindingMode.OneWay,
                (IValueConverter)FindResource ("WatchListConverter"),
                "0"));

            var style = new Style (typeof (Label));
            // The background binds to the same value, but through a separate converter with
            // parameter "1".
            style.Setters.Add (new Setter {
                Property = VisualElement.BackgroundColorProperty,
                Value = new Binding (
                    "Item.ForeignBuyColumnStr",
                    BindingMode.Default,
                    (IValueConverter)FindResource ("MatchColorBgWLtConverter"),
                    "1")
            });
            style.Setters.Add (new Setter {
                Property = Label.TextColorProperty,
                Value = Color.White
            });
            // The style is applied after the text binding.
            label.Style = style;
            return label;
        }
    }
}
