using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the transfer order list reply.
    /// </summary>
    public class CashTransferData
    {
        public IEnumerable<CashTransferInfo> Table { get; set; }
    }
}
