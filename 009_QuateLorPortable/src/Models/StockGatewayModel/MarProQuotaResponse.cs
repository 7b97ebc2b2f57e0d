using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the MarPro limit reply; Table1 lists the limit change requests.
    /// </summary>
    public class MarProQuotaResponse
    {
        public IEnumerable<QuotaChangeHistory> Table1 { get; set; }
    }
}
