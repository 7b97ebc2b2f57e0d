// Stand-in for the gateway's system settings: published app versions, market session, maintenance ("shovel") notice.
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Gateway
{
    public class SystemState
    {
        /// <summary>Product type (MA_A2 Android, MA_I2 iOS) to the newest published version.</summary>
        public Dictionary<string, string> Versions { get; set; }
        /// <summary>HOSE control code: P ATO, O open, A ATC, C/J/G/F other open phases, K/I/Z closed.</summary>
        public string MarketStatus { get; set; }
        public Shovel Shovel { get; set; }
    }

    /// <summary>CSStatus 0 with every text filled in means the system is under maintenance.</summary>
    public class Shovel
    {
        public int CSStatus { get; set; }
        public string CSDescVN { get; set; }
        public string CSDescEN { get; set; }
        public string CSFromDate { get; set; }
        public string CSFromTime { get; set; }
        public string CSTodate { get; set; }
        public string CSToTime { get; set; }

        [JsonIgnore]
        public bool Active => CSStatus == 0;
    }

    public class ErrorEntry
    {
        public long ErrorCode { get; set; }
        public string ErrorDescVN { get; set; }
        public string ErrorDescEN { get; set; }
    }
}
