namespace QuateLor.Portable.Models.StockGatewayModel.TradingModel
{
    /// <summary>
    /// A held stock as the asset page's stock tables show it (from StockAvailableDetailsModel);
    /// tapping it opens a sell order, a margin sell when StockType is not "1.0".
    /// </summary>
    public class StockAvailableDetails
    {
        public string Scrip { get; set; }
        public string StockType { get; set; }
        public long OpenQuantity { get; set; }
        public long AvailableQuantity { get; set; }
        public long PendingQuantity { get; set; }
    }
}
