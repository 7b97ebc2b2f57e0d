/*
 * A flat model whose JsonProperty attributes fix each key's exact spelling, including lower-camel
 * keys such as lsPurchaseRightID beside Pascal-case ones, so Json.NET reads and writes those names
 * unchanged. Numeric members are long except SignType, which is int. With default settings, unset
 * longs serialize as 0 and unset strings as null.
 */
using Newtonsoft.Json;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.RightExerciseAdvance
{
    public class Advance
    {
        [JsonProperty("ClientCode")]
        public string ClientCode { get; set; }

        [JsonProperty("SignType")]
        public int SignType { get; set; }

        [JsonProperty("lsPurchaseRightID")]
        public long LsPurchaseRightID { get; set; }

        [JsonProperty("lsValueSTXUTVPUT")]
        public long LsValueSTXUTVPUT { get; set; }

        [JsonProperty("lsValueSTXUT")]
        public long LsValueSTXUT { get; set; }

        [JsonProperty("lsCons")]
        public long LsCons { get; set; }

        [JsonProperty("advType")]
        public long AdvType { get; set; }

        [JsonProperty("AdUser")]
        public string AdUser { get; set; }

        [JsonProperty("TradeType")]
        public long TradeType { get; set; }

        [JsonProperty("AdvStatus")]
        public long AdvStatus { get; set; }

        [JsonProperty("ReMessage")]
        public string ReMessage { get; set; }

        [JsonProperty("ReState")]
        public long ReState { get; set; }

        [JsonProperty("ReAdvID")]
        public string ReAdvID { get; set; }

        [JsonProperty("MessageChecktime")]
        public string MessageChecktime { get; set; }
    }
}
