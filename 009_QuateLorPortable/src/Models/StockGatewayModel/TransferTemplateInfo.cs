/*
 * Maps one saved transfer template row from upper-case JSON keys: receiver account, bank, branch,
 * city and clearing codes. TblId is the only numeric field; created and updated times stay
 * strings.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class TransferTemplateInfo
    {
        [JsonProperty("TBLID")] public long TblId { get; set; }

        [JsonProperty("TEMPLATENAME")] public string TemplateName { get; set; }

        [JsonProperty("CLIENTCODE")] public string ClientCode { get; set; }

        [JsonProperty("ACCOUNTRCV")] public string AccountRcv { get; set; }

        [JsonProperty("ACCOUNTRCVNAME")] public string AccountRcvName { get; set; }

        [JsonProperty("BANKRCVNAME")] public string BankRcvName { get; set; }

        [JsonProperty("CLEAR_CODE")] public string ClearCode { get; set; }

        [JsonProperty("CREATEDTIME")] public string CreatedTime { get; set; }

        [JsonProperty("UPDATEDTIME")] public string UpdateTime { get; set; }

        [JsonProperty("BRANCHNAME")] public string BranchName { get; set; }

        [JsonProperty("CITYCODE")] public string CityCode { get; set; }

        [JsonProperty("BANKCODE")] public string BankCode { get; set; }

        [JsonProperty("BANKBRANCHNAME")] public string BankBranchName { get; set; }


        /// <summary>
        /// TEMPNAME, TEMPACCOUNTNAME and TEMPTYPE are separate keys from TEMPLATENAME and
        /// ACCOUNTRCVNAME and bind to their own properties, so both sets can be filled
        /// independently.
        /// </summary>
        [JsonProperty("TEMPNAME")] public string TempName { get; set; }

        [JsonProperty("TEMPACCOUNTNAME")] public string TempAccountName { get; set; }

        [JsonProperty("TEMPTYPE")] public string TempType { get; set; }
    }
}
