using System.Collections.Generic;
using QuateLor.Portable.Models.Dto;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the MarPro detail reply: the account summary (Table, one row) and the stocks
    /// (Table1).
    /// </summary>
    public class MarProDetailResponse
    {
        public IEnumerable<ClientMarproDetails> Table { get; set; }
        public IEnumerable<StockMarProDetail> Table1 { get; set; }
    }
}
