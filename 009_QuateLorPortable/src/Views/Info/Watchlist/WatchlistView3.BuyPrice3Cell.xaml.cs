/*
 * Supplies the template for a watchlist's third buy-price cell, where each label takes its
 * background, text and text color from one item property, passed through converters that the
 * parameter strings tell apart.
 */
using QuateLor.Portable.ViewModels;
using QuateLor.Portable.Views.Info.Watchlist;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    public partial class WatchlistView3 : ContentView
    {
        private DataTemplate CreateBuyPrice3CellTemplate()
        {
            // The factory lambda runs once for each cell, so every row gets its own label and
            // bindings.
            return new DataTemplate(() =>
            {
                // The text sits right-aligned and vertically centered over at most two lines, with
                // 3 units of right padding.
                var label = new Label
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0, 0, 3, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    MaxLines = 2,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };

                label.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("Item.BuyPrice3ColumnStr",
                        converter: FindConverter("ColorBgWLtConverter"),
                        converterParameter: "2"));

                // Text and text color share one converter, selected by parameter "0" for the text
                // and "1" for the color.
                label.SetBinding(Label.TextProperty,
                    new Binding("Item.BuyPrice3ColumnStr",
                        BindingMode.OneWay,
                        FindConverter("WatchListConverter"),
                        "0"));

                label.SetBinding(Label.TextColorProperty,
                    new Binding("Item.BuyPrice3ColumnStr",
                        converter: FindConverter("WatchListConverter"),
                        converterParameter: "1"));

                return label;
            });
        }

    }
}
