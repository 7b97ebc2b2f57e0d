// Stand-in for the advisory site's register of clients who have an investment advisor (data/advisors.json).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        private List<AdvisorLink> _advisors;

        public List<AdvisorLink> Advisors => _advisors ??= Read<List<AdvisorLink>>("advisors");

        /// <summary>The client's advisor link, or null when the client has registered with none.</summary>
        public AdvisorLink AdvisorOf(string clientCode)
        {
            lock (_lock)
            {
                return Advisors.FirstOrDefault(a => string.Equals(a.ClientCode, (clientCode ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
            }
        }
    }

    public class AdvisorLink
    {
        public string ClientCode { get; set; }
        public string AdvisorName { get; set; }
    }
}
