namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of a watchlist change (add, update, delete, set default): ErrorCode "0" on success,
    /// otherwise the gateway's code as text.
    /// </summary>
    public class MarketWatchInfo
    {
        public string ErrorCode { get; set; }
    }
}
