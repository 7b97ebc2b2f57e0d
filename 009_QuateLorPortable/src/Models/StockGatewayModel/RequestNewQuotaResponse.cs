/*
 * Maps a quota request reply; the JSON key Marmax fills Quota, and ClientCode, lacking an
 * attribute, binds by its own name. ErrorCode is a long, defaulting to 0 when absent.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class RequestNewQuotaResponse
    {
        public string ClientCode { get; set; }
        [JsonProperty("Marmax")]public long Quota { get; set; }
        [JsonProperty("CreateBy")]public string CreateBy { get; set; }
        [JsonProperty("ErrorCode")]public long ErrorCode { get; set; }
        [JsonProperty("ErrorMess")]public string ErrorMess { get; set; }
        [JsonProperty("TradingPassword")]public string TradingPassword { get; set; }
    }
}
