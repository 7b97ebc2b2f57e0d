using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the branch list reply.
    /// </summary>
    public class BankBranchResponse
    {
        public IEnumerable<BankBranchInfo> Table1 { get; set; }
    }
}
