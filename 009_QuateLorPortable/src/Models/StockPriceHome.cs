/*
 * Carries one stock quote row as raw strings from JSON without change notification, and exposes
 * read-only double views of the match, ceiling, floor and reference prices, each computed through
 * NumberHelpers.ConvertToDouble on every read.
 */
using QuateLor.Portable.Helpers;
using Newtonsoft.Json;

namespace QuateLor.Portable.Models
{
    public class StockPriceHome
    {
        [JsonProperty("Code")]
        public string StockCode { get; set; }

        [JsonProperty("UpDown")]
        public string UpDown { get; set; }

        [JsonProperty("MatchPrice")]
        public string MatchPrice { get; set; }

        /// <summary>
        /// Not cached, so each read reparses MatchPrice; Json.NET includes get-only properties like
        /// this when serializing but never sets them when deserializing.
        /// </summary>
        public double MatchPriceValue => NumberHelpers.ConvertToDouble(MatchPrice);

        [JsonProperty("ChangePrice")]
        public string ChangePrice { get; set; }

        [JsonProperty("TotalQuantity")]
        public string TotalQty { get; set; }

        [JsonProperty("CenterNo")]
        public string CenterNo { get; set; }

        [JsonProperty("Ceiling")]
        public string CeilPrice { get; set; }

        public double CeilPriceValue => NumberHelpers.ConvertToDouble(CeilPrice);

        [JsonProperty("Floor")]
        public string FloorPrice { get; set; }

        public double FloorPriceValue => NumberHelpers.ConvertToDouble(FloorPrice);

        [JsonProperty("RefPrice")]
        public string RefPrice { get; set; }

        public double RefPriceValue => NumberHelpers.ConvertToDouble(RefPrice);
    }
}
