namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// A news headline about one stock from the live-price gateway (s=news2).
    /// </summary>
    public class News
    {
    }
}
