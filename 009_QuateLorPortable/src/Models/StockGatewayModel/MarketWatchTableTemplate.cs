using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// One of the client's watchlists: its id, name, stock codes (comma-separated) and
    /// DefaultMarketWatch "1" for the one shown by default.
    /// </summary>
    public class MarketWatchTableTemplate
    {
        public string ID { get; set; }
        public string TemplateName { get; set; }
        public string CodeList { get; set; }
        public string DefaultMarketWatch { get; set; }

        /// <summary>
        /// The codes of CodeList one by one, e.g. "VSM,HPS" gives VSM and HPS.
        /// </summary>
        public List<string> CodeListExtent =>
            (CodeList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).Where(c => c.Length > 0).ToList();
    }
}
