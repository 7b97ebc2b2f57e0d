/*
 * Builds, in code, the column header and cell DataTemplates for the first and second sell levels
 * of the watchlist. Each template wraps a factory lambda, so a fresh Label or StackLayout is
 * created each time the template is used. Cells get their text and colors through bindings by
 * property name, resolved against whatever BindingContext the host gives each row. The header
 * factories take their background color from FindStaticResource.
 */
using QuateLor.Portable.Helpers;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    public partial class WatchlistPage : ContentPage
    {
        private DataTemplate CreateSell1HeaderTemplate()
        {
            // The Color cast needs the key to resolve in page or application resources, because a
            // null result cannot be unboxed into Color.
            return new DataTemplate(() => new Label
            {
                BackgroundColor = (Color)FindStaticResource("ColorWatchlistHeader"),
                Text = Translate("SELL1")
            });
        }

        private DataTemplate CreateSell1CellTemplate()
        {
            return new DataTemplate(() =>
            {
                // Stacks price above quantity with zero spacing and 4-unit side padding, so the
                // two values read as one tight pair centered in the row.
                var layout = new StackLayout
                {
                    Padding = new Thickness(4, 0, 4, 0),
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.Center
                };
                // The background and both label colors come from the bound item, so per-row
                // coloring is driven by the item's data rather than fixed in the template.
                layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorSellBg1");

                var priceLabel = new Label();
                priceLabel.SetBinding(Label.TextProperty, "SellPrice1ValueStr");
                priceLabel.SetBinding(Label.TextColorProperty, "ColorSell1");
                layout.Children.Add(priceLabel);

                var qtyLabel = new Label();
                qtyLabel.SetBinding(Label.TextProperty, "SellQty1ValueStr");
                qtyLabel.SetBinding(Label.TextColorProperty, "ColorSell1");
                layout.Children.Add(qtyLabel);

                return layout;
            });
        }

        private DataTemplate CreateSell2HeaderTemplate()
        {
            return new DataTemplate(() => new Label
            {
                BackgroundColor = (Color)FindStaticResource("ColorWatchlistHeader"),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = Translate("SELL2")
            });
        }

        private DataTemplate CreateSell2CellTemplate()
        {
            return new DataTemplate(() =>
            {
                // Same layout as the level-1 cell, with the level-2 property names.
                var layout = new StackLayout
                {
                    Padding = new Thickness(4, 0, 4, 0),
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.Center
                };
                layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorSellBg2");

                var priceLabel = new Label();
                priceLabel.SetBinding(Label.TextProperty, "SellPrice2ValueStr");
                priceLabel.SetBinding(Label.TextColorProperty, "ColorSell2");
                layout.Children.Add(priceLabel);

                var qtyLabel = new Label();
                qtyLabel.SetBinding(Label.TextProperty, "SellQty2ValueStr");
                qtyLabel.SetBinding(Label.TextColorProperty, "ColorSell2");
                layout.Children.Add(qtyLabel);

                return layout;
            });
        }

        /// <summary>
        /// Checks the page's own dictionary first and then the application's, so a page-level entry
        /// overrides an app-wide one with the same key. Returns null when neither dictionary has
        /// the key.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
