using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.Overview
{
    /// <summary>
    /// The rest of the grid variant of the overview's watchlist: the grid, its swipe template and
    /// the cells of its four columns (code, price, change and volume, coloured by the price's
    /// state).
    /// </summary>
    public partial class WatchListAndroidView : ContentView
    {
        private Syncfusion.SfDataGrid.XForms.SfDataGrid ListViewWatchlist;
        private DataTemplate RightSwipeTemplate;

        private View CreateStockCodeCell()
        {
            return CreateCell("StockCode", "ChangeColor", TextAlignment.Start);
        }

        private View CreateMatchPriceCell()
        {
            return CreateCell("MatchPriceHome", "ChangeColor", TextAlignment.End);
        }

        private View CreateChangePriceCell()
        {
            return CreateCell("ChangePriceHome", "ChangeColor", TextAlignment.End);
        }

        private View CreateTotalQttyCell()
        {
            return CreateCell("TotalQttyHome", null, TextAlignment.End);
        }

        private static View CreateCell(string textPath, string colorPath, TextAlignment alignment)
        {
            var label = new Label
            {
                HorizontalTextAlignment = alignment,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Black
            };
            label.SetBinding(Label.TextProperty, new Binding(textPath));
            if (colorPath != null)
            {
                label.SetBinding(Label.TextColorProperty, new Binding(colorPath));
            }
            return label;
        }
    }
}
