namespace QuateLor.Portable.Entities
{
    /// <summary>
    /// A stock row of the watchlist grid: its code and the price board figures, as text, named
    /// after the grid columns that show them (a column reads its figure by its mapping name).
    /// </summary>
    public class WatchlistItemModel
    {
        public string StockCode { get; set; }
        public string Ceiling { get; set; }
        public string BuyPrice4 { get; set; }
        public string BuyPrice3 { get; set; }
        public string BuyPrice2 { get; set; }
        public string BuyPrice1 { get; set; }
        public string MatchPrice { get; set; }
        public string ChangePrice { get; set; }
        public string TotalQtty { get; set; }
        public string SellPrice1 { get; set; }
        public string SellPrice2 { get; set; }
        public string SellPrice3 { get; set; }
        public string SellPrice4 { get; set; }
        public string OpenPrice { get; set; }
        public string HighestPrice { get; set; }
        public string Average { get; set; }
        public string ForeignBuyQtty { get; set; }
        public string Room { get; set; }
    }
}
