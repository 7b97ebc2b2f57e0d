/*
 * Builds the data template for a right-aligned watchlist cell that shows an item's total quantity.
 * Both its text and its background are bound to Item.TotalQttyColumnStr through converters found
 * by resource key. Each key is looked up in the view's own resources first, then in the
 * application's.
 */
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    public partial class WatchlistView3 : ContentView
    {

        private DataTemplate CreateTotalQuantityCellTemplate()
        {
            // The factory runs once for each realized cell, so every label gets its own style and
            // bindings.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0, 0, 3, 0),
                    FontFamily = (string)LookupResource("FontFamilyRegular"),
                    FontSize = (double)LookupResource("CellTextSize"),
                    HorizontalTextAlignment = TextAlignment.End,
                    MaxLines = 2,
                    VerticalTextAlignment = TextAlignment.Center
                };

                // The path is resolved against the cell's binding context, and "0" is handed to
                // the converter as its parameter.
                label.SetBinding(Label.TextProperty, new Binding(
                    "Item.TotalQttyColumnStr",
                    BindingMode.OneWay,
                    (IValueConverter)LookupResource("WatchListConverter"),
                    "0"));

                var style = new Style(typeof(Label));
                // The background is set through a style setter binding, with "1" passed to a
                // different converter.
                style.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = new Binding(
                        "Item.TotalQttyColumnStr",
                        converter: (IValueConverter)LookupResource("MatchColorBgWLtConverter"),
                        converterParameter: "1")
                });
                style.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = Color.White
                });
                label.Style = style;

                return label;
            });
        }

        private object LookupResource(string key)
        {
            // A key found locally overrides the app-wide entry. A key missing from both makes the
            // application dictionary's indexer throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
