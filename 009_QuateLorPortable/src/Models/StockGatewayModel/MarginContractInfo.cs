/*
 * Defines two views of a margin contract: a short row listed under MarginContractResponse.Table1
 * and a fuller MarginContractInfo, each mapped from its own set of upper-case JSON keys by
 * JsonProperty. Several C# names are shared by both types even though different keys feed them, so
 * code can read either type by the same property name. Dates stay unparsed strings, amounts are
 * longs and rates are doubles.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class MarginContractResponse
    {
        /// <summary>
        /// Only a Table1 member is bound; Newtonsoft ignores any other JSON members by default.
        /// </summary>
        public IEnumerable<MarginContract> Table1{ get; set; }
    }

    public class MarginContract
    {
        /// <summary>
        /// ClientCode, Scrip, ContractNo, HTVRate and LevelText_VN come from SOTK, MACK,
        /// MAKHOANVAY, AMARRATE and ALEVELTEXT_VN here, but from other keys in MarginContractInfo.
        /// </summary>
        [JsonProperty("SOTK")] public string ClientCode { get; set; }
        [JsonProperty("MACK")] public string Scrip { get; set; }
        [JsonProperty("EXCHANGE")] public string Exchange { get; set; }
        [JsonProperty("MAKHOANVAY")] public string ContractNo { get; set; }
        [JsonProperty("ASTARTDATE")] public string ContractDate { get; set; }
        [JsonProperty("SODU")] public long CurrentQuantity { get; set; }
        [JsonProperty("APAYPENDING")] public long PayPending { get; set; }
        [JsonProperty("AMARRATE")] public double HTVRate { get; set; }
        [JsonProperty("ALEVELTEXT_VN")] public string LevelText_VN { get; set; }
        [JsonProperty("ALEVELTEXT_EN")] public string LevelText_EN { get; set; }
        /// <summary>
        /// Held as a long rather than a bool, so callers compare the number themselves.
        /// </summary>
        [JsonProperty("ISSELLABLE")] public long IsSellAble { get; set; }
        /// <summary>
        /// Without JsonProperty this is bound only from a key matching its own name, and stays null
        /// when the JSON has no such key.
        /// </summary>
        public string ContractType { get; set; }
    }

    public class MarginContractInfo
    {
        [JsonProperty("ADPID")] public string ClientCode { get; set; }
        [JsonProperty("ASECABB")] public string Scrip { get; set; }
        [JsonProperty("EXCHANGE")] public string Exchange { get; set; }
        [JsonProperty("ACONTNUM")] public string ContractNo { get; set; }
        [JsonProperty("ASTARTDATE")] public string ContractDate { get; set; }
        [JsonProperty("AENDDATE")] public string ContractEndDate { get; set; }
        [JsonProperty("ASTARTQUANTITY")] public long StartQuantity { get; set; }
        [JsonProperty("ACHARGERATE")] public double ChargeRate { get; set; }
        [JsonProperty("ACHARGE")] public long ChargeInterest { get; set; }
        [JsonProperty("AQUANTITY")] public long CurrentQuantity { get; set; }
        [JsonProperty("AMINDATE")] public long MinDate { get; set; }
        [JsonProperty("APAYPENDING")] public long PayPending { get; set; }
        [JsonProperty("SOCKDANGDATBAN")] public long PendingSell { get; set; }
        [JsonProperty("ASTARTAMOUNT")] public long StartAmount { get; set; }
        [JsonProperty("TIENTRAHTVDATHANHTOAN")] public long PaidAmount { get; set; }
        [JsonProperty("AAMOUNT")] public long Amount { get; set; }
        [JsonProperty("TIENBANCKTRAHTVCHOTHANHTOAN")] public long TienBanCKTraHTVChoThanhToan { get; set; }
        [JsonProperty("TIENTRAHTVBANGTIENCHOTHANHTOAN")] public long TienTraHTVBangTienChoThanhToan { get; set; }
        [JsonProperty("AMINCHARGE")] public long MinCharge { get; set; }
        [JsonProperty("ACHARGE1")] public long Charge1 { get; set; }
        [JsonProperty("APRICE")] public long Price { get; set; }
        [JsonProperty("AVALUE")] public long Value { get; set; }
        [JsonProperty("ADEALRATE")] public double DealRate { get; set; }
        [JsonProperty("AWARNRATE")] public double WarnRate { get; set; }
        [JsonProperty("ALEVEL")] public long Level { get; set; }
        /// <summary>
        /// HTVRate reads ARATE here, not AMARRATE as in MarginContract.
        /// </summary>
        [JsonProperty("ARATE")] public double HTVRate { get; set; }
        [JsonProperty("ARATE1")] public double Rate1 { get; set; }
        [JsonProperty("ADATECOUNT")] public long DateCount { get; set; }
        /// <summary>
        /// Here the Vietnamese level text comes from ALEVELTEXT, not ALEVELTEXT_VN as in
        /// MarginContract.
        /// </summary>
        [JsonProperty("ALEVELTEXT")] public string LevelText_VN { get; set; }
        [JsonProperty("ALEVELTEXT_EN")] public string LevelText_EN { get; set; }
        public string ContractType { get; set; }
    }
}
