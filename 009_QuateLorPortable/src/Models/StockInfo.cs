namespace QuateLor.Portable.Models
{
    /// <summary>
    /// A listed stock from the live-price gateway's code list (s=codename): its code, exchange
    /// (HOSE, HNX or UPCOM) and company name in both languages. Kept in the local database for
    /// search.
    /// </summary>
    public class StockInfo
    {
        public string StockCode { get; set; }
        public string Exchange { get; set; }
        public string StockName_VI { get; set; }
        public string StockName_EN { get; set; }
    }
}
