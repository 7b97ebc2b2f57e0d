namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// One day of foreign investors' trading in a stock (s=hist_fom); the first row of a page is
    /// the header and is skipped. Figures are text as the gateway sends them.
    /// </summary>
    public class ForeignHistory
    {
        public string TranDate { get; set; }
        public string BuyForeignQtty { get; set; }
        public string BuyForeignValue { get; set; }
        public string SellForeignQtty { get; set; }
        public string SellForeignValue { get; set; }
        public string CurrentRoom { get; set; }
    }
}
