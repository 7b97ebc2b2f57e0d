namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// A quote row of the live-price gateway's list query (s=quotes2).
    /// </summary>
    public class StockPrice2
    {
    }
}
