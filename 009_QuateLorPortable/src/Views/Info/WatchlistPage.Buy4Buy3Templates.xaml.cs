/*
 * Builds in code the header and cell views for two buy-side columns of a watchlist. Each header
 * method returns a centered label with a header background and translated text. The cell method
 * returns a vertical stack whose colors and two text lines are bound to properties of the row it
 * is shown for. Every method returns object, so callers must cast the result.
 */
using QuateLor.Portable.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    public partial class WatchlistPage : ContentPage
    {
        private object LoadBuy4HeaderTemplate()
        {
            var label = new Label
            {
                BackgroundColor = (Color)FindStaticResource("ColorWatchlistHeader"),
                HorizontalTextAlignment = TextAlignment.Center
            };
            // ProvideValue runs once here with a null service provider, and Text is assigned
            // rather than bound, so the label keeps this translation even if the language changes
            // later.
            label.Text = (string)((IMarkupExtension)new TranslateExtension
            {
                Text = "BUY4"
            }).ProvideValue(null);
            return label;
        }

        private object LoadBuy4CellTemplate()
        {
            var layout = new StackLayout
            {
                Padding = new Thickness(4, 0, 4, 0),
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center
            };
            // Binding paths resolve against each row's BindingContext, so the background can
            // differ from row to row.
            layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorBuyBg4");

            var priceLabel = new Label();
            priceLabel.SetBinding(Label.TextProperty, "BuyPrice4ValueStr");
            // Price and quantity both bind to ColorBuy4, so the two lines always share one text
            // color.
            priceLabel.SetBinding(Label.TextColorProperty, "ColorBuy4");
            layout.Children.Add(priceLabel);

            var quantityLabel = new Label();
            quantityLabel.SetBinding(Label.TextProperty, "BuyQty4ValueStr");
            quantityLabel.SetBinding(Label.TextColorProperty, "ColorBuy4");
            layout.Children.Add(quantityLabel);

            return layout;
        }

        private object LoadBuy3HeaderTemplate()
        {
            var label = new Label
            {
                BackgroundColor = (Color)FindStaticResource("ColorWatchlistHeader"),
                FontFamily = (string)FindStaticResource("FontFamilyRegular"),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                MaxLines = 1
            };
            label.Text = (string)((IMarkupExtension)new TranslateExtension
            {
                Text = "BUY3"
            }).ProvideValue(null);
            // The Buy4 header sets no text color, font or vertical alignment; this header sets all
            // three.
            label.TextColor = Color.White;
            label.VerticalTextAlignment = TextAlignment.Center;
            return label;
        }
    }
}
