/*
 * A cancellation model whose six members are all strings. This includes AdvStatus and ReState,
 * which Advance declares as long, so values cannot move between the two types without conversion.
 */
using Newtonsoft.Json;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.RightExerciseAdvance
{
    public class AdvanceDividendceCancel
    {
        [JsonProperty("LsAdvID")]
        public string LsAdvID { get; set; }

        [JsonProperty("AdUser")]
        public string AdUser { get; set; }

        [JsonProperty("AdvStatus")]
        public string AdvStatus { get; set; }

        [JsonProperty("ReMessage")]
        public string ReMessage { get; set; }

        [JsonProperty("ReState")]
        public string ReState { get; set; }

        [JsonProperty("LsComment")]
        public string LsComment { get; set; }
    }
}
