namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// A covered warrant the client holds that has not expired (CW status report): its terms,
    /// market price, intrinsic value and moneyness ("ITM", "ATM" or "OTM"). SecurityType and
    /// SettleStatus are the gateway's codes ("1.0"...).
    /// </summary>
    public class UnexpiredCoveredModel
    {
        public string CWCode { get; set; }
        public string CWType { get; set; }
        public string Conversion { get; set; }
        public string Maturity { get; set; }
        public string Quantity { get; set; }
        public string StrikePrice { get; set; }
        public string MarketPrice { get; set; }
        public string IntrinsicValue { get; set; }
        public string Moneyness { get; set; }
        public string SecurityType { get; set; }
        public string SettleStatus { get; set; }
    }
}
