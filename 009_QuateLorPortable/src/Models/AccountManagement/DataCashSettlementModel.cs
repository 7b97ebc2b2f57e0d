using System.Collections.Generic;

namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// Data of the cash statement reply.
    /// </summary>
    public class DataCashSettlementModel
    {
        public IEnumerable<CashSettlementModel> Table { get; set; }
    }
}
