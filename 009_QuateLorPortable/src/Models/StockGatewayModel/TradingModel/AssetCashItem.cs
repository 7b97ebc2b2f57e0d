namespace QuateLor.Portable.Models.StockGatewayModel.TradingModel
{
    /// <summary>
    /// Cash awaiting settlement on the asset page: available cash, dividends to receive, sale
    /// proceeds due on T+0, T+1 and T+2, and the total.
    /// </summary>
    public class AssetCashItem
    {
        public double AvailableCash { get; set; }
        public double Dividend { get; set; }
        public double T0 { get; set; }
        public double T1 { get; set; }
        public double T2 { get; set; }
        public double TotalCash { get; set; }
    }
}
