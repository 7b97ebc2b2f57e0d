/*
 * Builds the SELL3 and SELL4 column templates of the watchlist in code. Header templates make a
 * centred label with the header colour and a translated caption. Cell templates make a vertical
 * stack whose background, price, quantity and text colour bind to per-level properties of the row
 * item. Both levels share one builder and differ only in paths and the quantity margin.
 */
using Xamarin.Forms;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.Info
{
	public partial class WatchlistPage : ContentPage
	{
        /// <summary>
        /// Each read of these properties returns a new DataTemplate, and each template use builds
        /// fresh views.
        /// </summary>
        private DataTemplate Sell3HeaderTemplate => new DataTemplate(() => CreateSellHeaderLabel("SELL3"));

        private DataTemplate Sell3CellTemplate => new DataTemplate(() => CreateSellCell("ColorSellBg3", "SellPrice3ValueStr", "SellQty3ValueStr", "ColorSell3", false));

        private DataTemplate Sell4HeaderTemplate => new DataTemplate(() => CreateSellHeaderLabel("SELL4"));

        private DataTemplate Sell4CellTemplate => new DataTemplate(() => CreateSellCell("ColorSellBg4", "SellPrice4ValueStr", "SellQty4ValueStr", "ColorSell4", true));

        private Color GetWatchlistHeaderColor()
        {
            // Page-level resources win; the application dictionary is only the fallback.
            if (Resources != null && Resources.TryGetValue("ColorWatchlistHeader", out var value))
                return (Color)value;

            return (Color)Application.Current.Resources["ColorWatchlistHeader"];
        }

        private Label CreateSellHeaderLabel(string textKey)
        {
            return new Label
            {
                BackgroundColor = GetWatchlistHeaderColor(),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = (string)new TranslateExtension { Text = textKey }.ProvideValue(null)
            };
        }

        private StackLayout CreateSellCell(string backgroundPath, string pricePath, string qtyPath, string colorPath, bool resetQtyMargin)
        {
            var cell = new StackLayout
            {
                Padding = new Thickness(4, 0, 4, 0),
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center
            };
            cell.SetBinding(VisualElement.BackgroundColorProperty, backgroundPath);

            var priceLabel = new Label();
            priceLabel.SetBinding(Label.TextProperty, pricePath);
            // Both labels bind TextColor to the same path, so price and quantity share one colour.
            priceLabel.SetBinding(Label.TextColorProperty, colorPath);
            cell.Children.Add(priceLabel);

            var qtyLabel = new Label();
            // Only SELL4 passes true; SELL3 keeps the label's default margin.
            if (resetQtyMargin)
                qtyLabel.Margin = new Thickness(0);
            qtyLabel.SetBinding(Label.TextProperty, qtyPath);
            qtyLabel.SetBinding(Label.TextColorProperty, colorPath);
            cell.Children.Add(qtyLabel);

            return cell;
        }
	}
}
