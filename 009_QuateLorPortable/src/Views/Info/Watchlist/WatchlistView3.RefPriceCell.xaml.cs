/*
 * Builds the watchlist's reference-price cell as a DataTemplate whose right-aligned label takes
 * its styling from resources and binds to the row's price text. Resources are looked up in the
 * view's dictionary first, then the application's, and a missing key throws.
 */
namespace QuateLor.Portable.Views.Info.Watchlist
{
    using System.Collections.Generic;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class WatchlistView3 : ContentView
    {
        private DataTemplate CreateRefPriceCellTemplate()
        {
            // The lambda runs for each cell created, so every cell gets its own label and looks up
            // its resources at that moment.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0, 0, 3, 0),
                    BackgroundColor = FindStaticResource<Color>("ColorWatchlistBg2"),
                    FontFamily = FindStaticResource<string>("FontFamilyRegular"),
                    FontSize = FindStaticResource<double>("CellTextSize"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    TextColor = FindStaticResource<Color>("ColorRefPrice"),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The path is relative to the cell's binding context, which must expose
                // Item.RefPriceValueStr.
                label.SetBinding(Label.TextProperty, "Item.RefPriceValueStr");
                return label;
            });
        }

        private T FindStaticResource<T>(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                // A resource stored under this key as another type throws InvalidCastException
                // here.
                return (T)value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return (T)value;
            }

            throw new KeyNotFoundException(key);
        }
    }
}
