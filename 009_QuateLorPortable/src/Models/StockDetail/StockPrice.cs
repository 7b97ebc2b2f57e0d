namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// One stock's quote row from the live-price gateway (s=quotes2), as the single-quote lookup returns it.
    /// </summary>
    public class StockPrice
    {
    }
}
