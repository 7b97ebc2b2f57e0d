using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the bank list reply.
    /// </summary>
    public class BankData
    {
        public IEnumerable<BankInfo> Table { get; set; }
    }
}
