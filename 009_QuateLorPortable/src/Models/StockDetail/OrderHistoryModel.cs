namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// One trading day of a stock's order statistics (hist_order): bid and offer counts and
    /// quantities, the best prices of the day and the day's price band; all as the feed's text.
    /// </summary>
    public class OrderHistoryModel
    {
        public string TradingDate { get; set; }
        public string BidCount { get; set; }
        public string TotalBidQtty { get; set; }
        public string OfferCount { get; set; }
        public string TotalOfferQtty { get; set; }
        public string BidOffer { get; set; }
        public string BestBuyPrice { get; set; }
        public string BestBuyQtty { get; set; }
        public string BestOfferPrice { get; set; }
        public string BestOfferQtty { get; set; }
        public string CeilingPrice { get; set; }
        public string FloorPrice { get; set; }
        public string RefPrice { get; set; }
    }
}
