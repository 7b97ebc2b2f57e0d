/*
 * Maps one advance-list report row: amounts and the fee read as double, while dates, contract
 * number and the ADVFREE value stay strings. ADVFREE and ADVFEE are separate keys bound to advFree
 * and advFee.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    public class AdvanceLstModel
    {
        [JsonProperty("CONTRACTDATE")] public string contractDate { get; set; }

        [JsonProperty("CONTRACTNUMBER")] public string contractNumber { get; set; }

        [JsonProperty("TOTALAMOUNT")] public double TotalAmount { get; set; }

        [JsonProperty("ADVFREE")] public string advFree { get; set; }

        [JsonProperty("ADVFEE")] public double advFee { get; set; }

        [JsonProperty("ADVAMOUNT")] public double advAmount { get; set; }

        [JsonProperty("SETTLEDATE")] public string settleDate { get; set; }
    }
}
