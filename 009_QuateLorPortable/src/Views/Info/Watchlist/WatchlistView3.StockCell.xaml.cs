/*
 * Builds, in code, a tappable watchlist cell that shows a stock value beside a smaller secondary
 * label. Text, colours and background all come from one bound string, Item.StockColumnStr, passed
 * through the WatchListConverter with parameters "0" to "3". Resources are looked up in the view's
 * own dictionary first and then in the application's. Tapping the cell calls OpenPopup_OnTapped.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    [XamlFilePath("Views/Info/Watchlist/WatchlistView3.xaml")]
    public partial class WatchlistView3 : ContentView
    {

        private View CreateStockCell()
        {
            // The same converter serves every binding below, and each binding's parameter selects
            // which output it produces from the same string.
            var converter = (IValueConverter)LookupTemplateResource("WatchListConverter");

            var stock = new Label
            {
                Margin = new Thickness(0),
                FontFamily = (string)LookupTemplateResource("FontFamilyRegular"),
                FontSize = (double)LookupTemplateResource("CellTextSize"),
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,
                StyleId = "stock"
            };
            Grid.SetColumn(stock, 0);
            stock.SetBinding(Label.TextProperty, new Binding("Item.StockColumnStr", converter: converter, converterParameter: "0"));
            stock.SetBinding(Label.TextColorProperty, new Binding("Item.StockColumnStr", converter: converter, converterParameter: "3"));

            var secondary = new Label
            {
                Margin = new Thickness(0),
                FontFamily = (string)LookupTemplateResource("FontFamilyRegular"),
                FontSize = 10d,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };
            Grid.SetColumn(secondary, 1);
            secondary.SetBinding(Label.TextProperty, new Binding("Item.StockColumnStr", converter: converter, converterParameter: "1"));
            // The secondary label follows the stock label's resolved text colour instead of
            // calling the converter again, so the two colours always match.
            secondary.SetBinding(Label.TextColorProperty, new Binding("TextColor", source: stock));

            var content = new Grid
            {
                ColumnSpacing = 0,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            content.Children.Add(stock);
            content.Children.Add(secondary);

            var cell = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0)
            };
            // Each call gives its cell a new name scope, so the name "stock" resolves to that
            // cell's own label and does not clash with other cells.
            var scope = new NameScope();
            NameScope.SetNameScope(cell, scope);
            ((INameScope)scope).RegisterName("stock", stock);
            // Parameter "2" sets the background of the whole cell, not just the labels.
            cell.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Item.StockColumnStr", converter: converter, converterParameter: "2"));

            var tap = new TapGestureRecognizer();
            tap.Tapped += OpenPopup_OnTapped;
            cell.GestureRecognizers.Add(tap);

            cell.Children.Add(content);
            return cell;
        }

        private object LookupTemplateResource(string key)
        {
            // The view's Resources may be null, so the check guards TryGetValue and lets the
            // lookup fall through.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // This is the fallback lookup, and the callers' casts need the stored value to have
            // the expected type.
            return Application.Current.Resources[key];
        }
    }
}
