/*
 * Builds the label for the watchlist's open-price cell: right-aligned, vertically centred, up to
 * two lines of text. Its background, text and text colour all bind to the same
 * Item.OpenPriceColumnStr value of the cell's binding context. Each binding passes that string
 * through a converter from FindConverter with its own parameter, so one value drives every visual
 * aspect of the cell.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    public partial class WatchlistView3 : ContentView
    {
        private Label CreateOpenPriceCell()
        {
            // The right padding of 3 keeps end-aligned text off the cell's right edge.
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
                new Binding("Item.OpenPriceColumnStr",
                    converter: FindConverter("MatchColorBgWLtConverter"),
                    converterParameter: "1"));

            // Text and text colour use the same WatchListConverter key and differ only in the
            // parameter, "0" versus "2".
            label.SetBinding(Label.TextProperty,
                new Binding("Item.OpenPriceColumnStr",
                    BindingMode.OneWay,
                    FindConverter("WatchListConverter"),
                    "0"));

            label.SetBinding(Label.TextColorProperty,
                new Binding("Item.OpenPriceColumnStr",
                    converter: FindConverter("WatchListConverter"),
                    converterParameter: "2"));

            return label;
        }

    }
}
