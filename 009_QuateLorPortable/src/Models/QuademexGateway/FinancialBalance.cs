using System.Collections.ObjectModel;

namespace QuateLor.Portable.Models.QuademexGateway
{
    /// <summary>
    /// One financial statement (balance sheet, income, cash flow or ratios) from the research
    /// gateway: the period captions and the statement's rows.
    /// </summary>
    public class FinancialBalance
    {
        /// <summary>
        /// Column captions; only the first row is used.
        /// </summary>
        public ObservableCollection<FinancialBalanceTable> FinancialBalanceTable { get; set; }

        public ObservableCollection<FinancialBalanceTable1> FinancialBalanceTable1 { get; set; }
    }
}
