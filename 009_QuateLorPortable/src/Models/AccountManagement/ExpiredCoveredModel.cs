namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// A covered warrant of the client that has expired (expired CW report): its terms, the
    /// settlement price and amount paid out with the tax, its status and moneyness ("ITM",
    /// "ATM" or "OTM").
    /// </summary>
    public class ExpiredCoveredModel
    {
        public string CWCode { get; set; }
        public string CWType { get; set; }
        public string Conversion { get; set; }
        public string Maturity { get; set; }
        public string Quantity { get; set; }
        public string StrikePrice { get; set; }
        public string PaymentPrice { get; set; }
        public string PaymentAmount { get; set; }
        public string Tax { get; set; }
        public string Status { get; set; }
        public string Moneyness { get; set; }
    }
}
