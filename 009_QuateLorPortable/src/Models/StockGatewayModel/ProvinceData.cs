using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the province list reply.
    /// </summary>
    public class ProvinceData
    {
        public IEnumerable<ProvinceInfo> Table { get; set; }
    }
}
