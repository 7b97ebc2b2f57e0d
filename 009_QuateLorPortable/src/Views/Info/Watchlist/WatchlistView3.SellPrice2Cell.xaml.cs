/*
 * Builds the list cell template for the second sell price column of a watchlist. Each cell is a
 * right-aligned Label whose background, text and text colour all come from one item string through
 * resource converters. The converters are looked up by key, first in this view's resources and
 * then in the application's.
 */
namespace QuateLor.Portable.Views.Info.Watchlist
{
    using Prism.Navigation;
    using Syncfusion.ListView.XForms;
    using QuateLor.Portable.Models;
    using QuateLor.Portable.Services;
    using Xamarin.Essentials;
    using Xamarin.Forms;
    using QuateLor.Portable.ViewModels.Info;
    using QuateLor.Portable.StyleGridData;

    public partial class WatchlistView3 : ContentView
    {
        private DataTemplate CreateSellPrice2Template()
        {
            // The factory runs once for each cell created, so every row gets its own Label and
            // bindings.
            return new DataTemplate(() =>
            {
                var sellPrice2Label = new Label
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0, 0, 3, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    MaxLines = 2,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };

                // All three bindings read the same property. Only the converter and its parameter
                // ("2", "0", "1") differ, so one string drives background, text and text colour.
                sellPrice2Label.SetBinding(
                    VisualElement.BackgroundColorProperty,
                    new Binding("Item.SellPrice2ColumnStr", converter: FindConverter("ColorBgWLtConverter"), converterParameter: "2"));
                sellPrice2Label.SetBinding(
                    Label.TextProperty,
                    new Binding("Item.SellPrice2ColumnStr", converter: FindConverter("WatchListConverter"), converterParameter: "0"));
                sellPrice2Label.SetBinding(
                    Label.TextColorProperty,
                    new Binding("Item.SellPrice2ColumnStr", converter: FindConverter("WatchListConverter"), converterParameter: "1"));

                return sellPrice2Label;
            });
        }

        private IValueConverter FindConverter(string key)
        {
            // Local resources are searched first, so a key defined here shadows an
            // application-level one.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                // If the key exists but its value is not a converter, this returns null without
                // trying the application resources.
                return value as IValueConverter;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value as IValueConverter;
            }

            // Null is returned when neither dictionary holds the key.
            return null;
        }
    }
}
