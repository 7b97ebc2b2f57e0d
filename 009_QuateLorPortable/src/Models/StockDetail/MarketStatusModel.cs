namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// One exchange's session state from the live-price gateway (s=market_status).
    /// </summary>
    public class MarketStatusModel
    {
    }
}
