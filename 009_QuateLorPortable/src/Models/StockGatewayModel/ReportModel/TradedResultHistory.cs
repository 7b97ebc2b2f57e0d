namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    /// <summary>
    /// A matched trade of an earlier day (traded result history report): value, fee and sell tax in VND,
    /// price in thousands.
    /// </summary>
    public class TradedResultHistory
    {
        public string TradeDate { get; set; }
        public string OrderNo { get; set; }
        public string StockCode { get; set; }
        public string BuySell { get; set; }
        public long MatchedQuantity { get; set; }
        public double MatchedPrice { get; set; }
        public double MatchedValue { get; set; }
        public double Fee { get; set; }
        public double Tax { get; set; }
    }
}
