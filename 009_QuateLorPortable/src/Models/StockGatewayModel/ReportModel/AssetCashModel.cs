/*
 * Maps one cash row of an asset report from upper-case JSON keys. Every amount, including the T0,
 * T1 and T2 columns, is kept as a string, so any arithmetic needs parsing first.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    public class AssetCashModel
    {
        [JsonProperty("CASHTYPE")]
        public string CashType { get; set; }

        [JsonProperty("AVAILABLE_CASH")]
        public string AvailableCash { get; set; }

        [JsonProperty("T0")]
        public string T0 { get; set; }

        [JsonProperty("T1")] 
        public string T1 { get; set; }

        [JsonProperty("T2")] 
        public string T2 { get; set; }

        [JsonProperty("DIVIDEND")]
        public string Dividend { get; set; }

        [JsonProperty("TOTAL_CASH")]
        public string TotalCash { get; set; }
    }
}
