namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// A stock's basic company figures from the live-price gateway (s=ezs_basic).
    /// </summary>
    public class StockBasic
    {
    }
}
