using System.Collections.Generic;
using QuateLor.Portable.Models.QuademexGatewayModel;

namespace QuateLor.Portable.Models.QuademexGateway
{
    /// <summary>
    /// Data of the ratios-tab reply: one Ratios row per requested stock.
    /// </summary>
    public class RatiosResource
    {
        public IEnumerable<Ratios> Table { get; set; }
    }
}
