/*
 * Maps the reply to a template change; only BankRcvName needs an attribute, binding key
 * BankRcvname, while the rest bind by property name. TblId and ErrorCode default to 0.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class TransferTemplateModifyResponse
    {
        public string ClientCode { get; set; }
        public string TempName { get; set; }
        public string AccountRcv { get; set; }
        public string AccountName { get; set; }
        [JsonProperty("BankRcvname")] public string BankRcvName { get; set; }
        public string ClearCode { get; set; }
        public long TblId { get; set; }
        public long ErrorCode { get; set; }
        public string ErrorMess { get; set; }
    }
}
