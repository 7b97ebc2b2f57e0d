namespace QuateLor.Portable.Models
{
    /// <summary>
    /// A company as the order screens name it. The company list is read once per language
    /// (StockName) and the two are joined into StockName_VI and StockName_EN.
    /// </summary>
    public class StockInfoOrder
    {
        public int Company_Id { get; set; }
        public string StockCode { get; set; }
        public int Code_Id { get; set; }
        /// <summary>
        /// Exchange: HOSE, HNX or UPCOM.
        /// </summary>
        public string Ex { get; set; }
        public string StockName { get; set; }
        public string StockName_VI { get; set; }
        public string StockName_EN { get; set; }
    }
}
