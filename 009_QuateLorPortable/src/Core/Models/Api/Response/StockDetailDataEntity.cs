using System.Collections.Generic;
using QuateLor.Portable.Models.QuademexGateway;

namespace QuateLor.Portable.Core.Models.Api.Response
{
    /// <summary>
    /// A stock's financial figures for the stock detail page: the statement lines (Fin) and the
    /// ratio lines (Ratio).
    /// </summary>
    public class StockDetailDataEntity
    {
        public IEnumerable<FinancialBalanceTable1> Fin { get; set; }
        public IEnumerable<FinancialBalanceTable1> Ratio { get; set; }
    }
}
