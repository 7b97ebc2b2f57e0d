namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    /// <summary>
    /// One of today's matched trades (traded result report).
    /// </summary>
    public class TradedResultModel
    {
        public string OrderNo { get; set; }
        public string StockCode { get; set; }
        public string BuySell { get; set; }
        public long MatchedQuantity { get; set; }
        public double MatchedPrice { get; set; }
        public string MatchedTime { get; set; }
    }
}
