using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the odd-lot order list reply.
    /// </summary>
    public class OddLotStatusInfoResource
    {
        public IEnumerable<OddLotStatusInfoTemplate> Table { get; set; }
    }
}
