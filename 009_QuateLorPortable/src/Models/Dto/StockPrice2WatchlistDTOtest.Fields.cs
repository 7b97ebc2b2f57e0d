using Xamarin.Forms;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// Backing fields of the row's cell background colours (the properties are in
    /// StockPrice2WatchlistDTOtest.cs).
    /// </summary>
    public partial class StockPrice2WatchlistDTOtest
    {
        private Color _changeColorBg;
        private Color _colorStockCodeBg;
        private Color _colorMatchQtyBg;
        private Color _colorBuyBg1;
        private Color _colorBuyBg2;
        private Color _colorBuyBg3;
        private Color _colorBuyBg4;
        private Color _colorSellBg1;
        private Color _colorSellBg2;
        private Color _colorSellBg3;
        private Color _colorSellBg4;
        private Color _colorTotalQttyBg;
        private Color _colorOpenBg;
        private Color _colorHighestBg;
        private Color _colorAverageBg;
        private Color _colorForeignBuyQttyBg;
        private Color _colorRoomBg;
    }
}
