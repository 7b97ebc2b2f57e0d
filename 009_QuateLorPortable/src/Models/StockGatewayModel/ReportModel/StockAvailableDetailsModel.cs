namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    /// <summary>
    /// A stock the client holds (stock availability report). StockType "1.0" is a normal
    /// holding and "5.0" a margin one; quantities are open (held), available to sell and
    /// pending settlement.
    /// </summary>
    public class StockAvailableDetailsModel
    {
        public string Scrip { get; set; }
        public string StockType { get; set; }
        public long OpenQuantity { get; set; }
        public long AvailableQuantity { get; set; }
        public long PendingQuantity { get; set; }
    }
}
