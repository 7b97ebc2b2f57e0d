namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// A line of the cash statement (cash settlement report): date, amounts in and out, the
    /// balance after it and the remark, as numeric text; Group 1 opening balance, 2 movements, 3
    /// closing balance.
    /// </summary>
    public class CashSettlementModel
    {
        public string Date { get; set; }
        public int Group { get; set; }
        public string TmpCredit { get; set; }
        public string TmpDebit { get; set; }
        public string AvaiBalanceExtend { get; set; }
        public string Remarks { get; set; }
    }
}
