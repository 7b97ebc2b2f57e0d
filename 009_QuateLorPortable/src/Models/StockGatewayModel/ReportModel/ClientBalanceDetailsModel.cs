namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    /// <summary>
    /// The client's cash balance breakdown (client balance report), amounts in VND: opening
    /// (ledger) balance, cash advanced, money being transferred, buying power left for stocks,
    /// other cash, cash and fees pending settlement, margin debt fees (Adebt, as text), the
    /// current balance (SDCTGD) and the cash that can pay margin debt (TMCTC).
    /// </summary>
    public class ClientBalanceDetailsModel
    {
        public decimal LedgerBalance { get; set; }
        public decimal CashAdvance { get; set; }
        public decimal acashtransfer { get; set; }
        public decimal StockVal { get; set; }
        public decimal adhoc { get; set; }
        public decimal CashTrading { get; set; }
        public decimal CashFee { get; set; }
        public string Adebt { get; set; }
        public decimal SDCTGD { get; set; }
        public decimal TMCTC { get; set; }
    }
}
