using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the odd-lot holdings list reply.
    /// </summary>
    public class OddLotInfoTemplateResource
    {
        public IEnumerable<OddLotInfoTemplate> Table { get; set; }
    }
}
