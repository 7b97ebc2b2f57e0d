using System.Collections.Generic;

namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// Data of the stock statement reply.
    /// </summary>
    public class StockStatementResource
    {
        public List<StockStatement> Table { get; set; }
    }
}
