namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// One stock of the client's margin-product (MarPro) holdings, second table of the MarPro
    /// detail reply, by Symbol; figures are numeric text. KL quantity, KLMuaChoVe bought and not yet
    /// settled, QuyenChoVe rights to receive, GiaTriTT market value, GiaTriTS asset value, TLSM
    /// and TLSMQ margin ratios (%), SMBTCK purchasing power, CKGD and CKQuyen tradable and
    /// rights shares, CashForBuy_QLRR cash for buying under risk control.
    /// </summary>
    public class StockMarProDetail
    {
        public string Symbol { get; set; }
        public string KL { get; set; }
        public string KLMuaChoVe { get; set; }
        public string QuyenChoVe { get; set; }
        public string GiaTriTT { get; set; }
        public string GiaTriTS { get; set; }
        public string TLSM { get; set; }
        public string TLSMQ { get; set; }
        public string SMBTCK { get; set; }
        public string Status { get; set; }
        public string CKGD { get; set; }
        public string CKQuyen { get; set; }
        public string CashForBuy_QLRR { get; set; }
    }
}
