namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the margin-product rate reply for one stock.
    /// </summary>
    public class MarProStockRateInfo
    {
        public string Symbol { get; set; }
        /// <summary>
        /// Lending rate in percent.
        /// </summary>
        public double Rate { get; set; }
    }
}
