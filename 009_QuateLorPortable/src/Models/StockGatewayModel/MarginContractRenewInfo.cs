using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// A margin contract's renewal (extension) terms, from the margin extend list: the current term
    /// and rate, the new term and rate (the fields ending in 1), the debt and the interest due now.
    /// </summary>
    public class MarginContractRenewInfo
    {
        [JsonProperty("ACONTNUM")] public string ContractNo { get; set; }
        [JsonProperty("ASECABB")] public string Scrip { get; set; }
        [JsonProperty("ASTARTDATE")] public string StartDate { get; set; }
        [JsonProperty("AENDDATE")] public string EndDate { get; set; }
        [JsonProperty("ACHARGERATE")] public double ChargeRate { get; set; }
        [JsonProperty("ASTARTDATE1")] public string StartDate1 { get; set; }
        [JsonProperty("AENDDATE1")] public string EndDate1 { get; set; }
        [JsonProperty("ACHARGERATE1")] public double ChargeRate1 { get; set; }
        [JsonProperty("AAMOUNT")] public long Amount { get; set; }
        [JsonProperty("ACHARGE")] public long Charge { get; set; }
        [JsonProperty("ADATECOUNT")] public long DateCount { get; set; }
        [JsonProperty("AISEXTEND")] public long IsExtend { get; set; }
        [JsonProperty("ARATE1")] public double Rate1 { get; set; }
    }
}
