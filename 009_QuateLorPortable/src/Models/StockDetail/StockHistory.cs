/*
 * A row of price and volume fields filled by Json.NET from the key in each JsonProperty attribute,
 * with every value held as a string. The class extends BindableBase, but all members are
 * auto-properties. Assigning them after deserialization therefore raises no PropertyChanged, and
 * bound views do not refresh.
 */
using Newtonsoft.Json;
using Prism.Mvvm;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.StockDetail
{
    public class StockHistory : BindableBase
    {
        public StockHistory()
        {

        }

        [JsonProperty("ID")]
        public string ID { get; set; }

        [JsonProperty("TranDate")]
        public string TranDate { get; set; }

        [JsonProperty("TranDateUS")]
        public string TranDateUS { get; set; }

        /// <summary>
        /// Several property names differ from their keys: StockSymbol fills StockCode, PercentPrice
        /// fills ChangePctPrice, and the short keys below fill longer names. To find a payload
        /// field, search by its attribute string, not by the property name.
        /// </summary>
        [JsonProperty("StockSymbol")]
        public string StockCode { get; set; }

        [JsonProperty("Ceiling")]
        public string CeilingPrice { get; set; }

        [JsonProperty("Floor")]
        public string FloorPrice { get; set; }

        [JsonProperty("Basic")]
        public string BasicPrice { get; set; }

        [JsonProperty("Open")]
        public string OpenPrice { get; set; }

        [JsonProperty("Close")]
        public string ClosePrice { get; set; }

        [JsonProperty("Highest")]
        public string HighestPrice { get; set; }

        [JsonProperty("Lowest")]
        public string LowestPrice { get; set; }

        [JsonProperty("ChangePrice")]
        public string ChangePrice { get; set; }

        [JsonProperty("PercentPrice")]
        public string ChangePctPrice { get; set; }

        [JsonProperty("AP")]
        public string AveragePrice { get; set; }

        [JsonProperty("NTQ")]
        public string MatchQtty { get; set; }

        [JsonProperty("NTV")]
        public string MatchVol { get; set; }

        [JsonProperty("PTQ")]
        public string PutthroughQtty { get; set; }

        [JsonProperty("PTV")]
        public string PutthroughVol { get; set; }

        [JsonProperty("TTQ")]
        public string TotalQtty { get; set; }

        [JsonProperty("TTV")]
        public string TotalVol { get; set; }

        [JsonProperty("Status")]
        public string Status { get; set; }
    }
}
