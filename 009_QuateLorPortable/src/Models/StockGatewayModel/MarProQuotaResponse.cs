using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the MarPro limit reply; Table holds the client's current limit (Marmax), Table1 lists
    /// the limit change requests.
    /// </summary>
    public class MarProQuotaResponse
    {
        public IEnumerable<RequestNewQuotaResponse> Table { get; set; }
        public IEnumerable<QuotaChangeHistory> Table1 { get; set; }
    }
}
