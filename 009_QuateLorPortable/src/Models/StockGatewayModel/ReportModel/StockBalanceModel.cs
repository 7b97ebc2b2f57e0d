namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    /// <summary>
    /// A stock position held under a margin loan contract (stock balance report), kept in the
    /// local database for the order screens; a normal holding has no ContractNo. Level texts
    /// are the contract state in Vietnamese and English.
    /// </summary>
    public class StockBalanceModel
    {
        public string ClientCode { get; set; }
        public string ContractNo { get; set; }
        public string Scrip { get; set; }
        public string ContractDate { get; set; }
        public string EndDate { get; set; }
        public long CurrentQuantity { get; set; }
        public double PayPending { get; set; }
        public double HTVRate { get; set; }
        public string ContractType { get; set; }
        public string Exchange { get; set; }
        public string MarNum { get; set; }
        public string LevelTextVN { get; set; }
        public string LevelTextEN { get; set; }

        /// <summary>
        /// The stock code (same as Scrip), as the database lookups name it.
        /// </summary>
        public string StockCode => Scrip;
    }
}
