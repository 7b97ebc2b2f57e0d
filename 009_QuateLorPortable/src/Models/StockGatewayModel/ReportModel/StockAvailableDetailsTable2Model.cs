namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    /// <summary>
    /// A restricted holding (second table of the stock availability report): shares restricted
    /// from trading (HCGD), awaiting listing (LKCHOGD) and rights awaiting trading (THQCHOGD).
    /// </summary>
    public class StockAvailableDetailsTable2Model
    {
        public string StockCode { get; set; }
        public long HCGD { get; set; }
        public long LKCHOGD { get; set; }
        public long THQCHOGD { get; set; }
    }
}
