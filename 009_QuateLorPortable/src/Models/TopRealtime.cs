namespace QuateLor.Portable.Models
{
    /// <summary>
    /// One stock of an index's top list (s=top_realtime): top gainers, top losers or most active.
    /// </summary>
    public class TopRealtime
    {
        public string StockCode { get; set; }
        public string MatchPrice { get; set; }
        public string ChangePrice { get; set; }
        public string ChangePercent { get; set; }
        public string TotalQtty { get; set; }
    }
}
