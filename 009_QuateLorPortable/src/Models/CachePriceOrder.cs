/*
 * Maps one stock's cached price entry from JSON, with upper-case keys bound to the property names
 * below.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models
{
    public class CachePriceOrder
    {
        /// <summary>
        /// Each JsonProperty names the key used when reading and writing JSON, so renaming a C#
        /// property leaves the wire format unchanged.
        /// </summary>
        [JsonProperty("ASTOCKCODE")]
        public string StockCode { get; set; }
        [JsonProperty("ALASTPX")]
        public double RefPrice { get; set; }
        [JsonProperty("AHIGHPX")]
        public double CeilPrice { get; set; }
        [JsonProperty("ALOWPX")]
        public double FloorPrice { get; set; }
        [JsonProperty("ASTOCKDESC")]
        public string StockDesc { get; set; }
        [JsonProperty("AEXCHANGE")]
        public string Exchange { get; set; }
        [JsonProperty("ASTOCKTYPE")]
        public long StockType { get; set; }
    }
}
