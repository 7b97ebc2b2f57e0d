namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// The gateway's trading-day check (s=CheckDateTime).
    /// </summary>
    public class MarketStatusWork
    {
    }
}
