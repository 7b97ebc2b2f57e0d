/*
 * Models a fee lookup reply as three parallel tables of rows (fee result, sender bank and account
 * check), with JsonProperty mapping the upper-case JSON keys onto each row's properties.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class FeeResponse
    {
        /// <summary>
        /// These have no JsonProperty, so the JSON keys must match the property names Table, Table1
        /// and Table2.
        /// </summary>
        public System.Collections.Generic.IEnumerable<FeeInfo> Table { get; set; }
        public System.Collections.Generic.IEnumerable<FeeSenderBankInfo> Table1 { get; set; }
        public System.Collections.Generic.IEnumerable<FeeAccountCheckInfo> Table2 { get; set; }
    }

    public class FeeInfo
    {
        [JsonProperty("CODE")] public long Code { get; set; }

        [JsonProperty("MSG")] public string Msg { get; set; }

        [JsonProperty("FEE")] public long Fee { get; set; }
    }

    public class FeeSenderBankInfo
    {
        [JsonProperty("SENDERBANK")] public string SenderBank { get; set; }
    }

    public class FeeAccountCheckInfo
    {
        [JsonProperty("ACCOUNTCHECK")] public long AccountCheck { get; set; }
        /// <summary>
        /// Uses the same MSG key as FeeInfo.Msg, but each table's message is read separately.
        /// </summary>
        [JsonProperty("MSG")] public string Msg { get; set; }
        [JsonProperty("COSTCENTER")] public double CostCenter { get; set; }
    }
}
