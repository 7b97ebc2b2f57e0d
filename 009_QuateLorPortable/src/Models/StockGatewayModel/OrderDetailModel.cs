/*
 * Maps one order record from a stock gateway JSON response onto properties, each annotated one
 * bound by Newtonsoft.Json to an upper-case key beginning with A. Every field is a string, so
 * quantities, prices and times arrive unparsed and must be converted by whoever consumes them.
 * Several fields come in a plain form and a _VN form, giving two language versions of the same
 * value.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class OrderDetailModel
    {
        [JsonProperty("ATRANID")] public string TranID { get; set; }

        [JsonProperty("AORDERID")] public string OrderID { get; set; }

        [JsonProperty("ACLIENTCODE")] public string ClientCode { get; set; }

        [JsonProperty("AORDERTYPE")] public string OrderType { get; set; }

        /// <summary>
        /// Carries no JsonProperty, so on deserialization Json.NET fills it only from a key named
        /// OrderType_EN, matched ignoring case; the AORDERTYPE key goes to OrderType instead.
        /// </summary>
        public string OrderType_EN { get; set; }

        [JsonProperty("AORDERTYPE_VN")] public string OrderType_VN { get; set; }

        [JsonProperty("ADATETIME")] public string OrderDatetime { get; set; }

        [JsonProperty("ALASTTRADEDTIME")] public string LastTradedTime { get; set; }

        [JsonProperty("ASTOCKCODE")] public string StockCode { get; set; }

        [JsonProperty("APRODUCTTYPE")] public string ProductType { get; set; }

        [JsonProperty("APRODUCTTYPE_VN")] public string ProductTypeVN { get; set; }

        [JsonProperty("ABUYSELL")] public string BuySellIndicator { get; set; }

        /// <summary>
        /// Quantity, traded, modified and remaining amounts are strings here, unlike
        /// OrderHistoryModel, which reads AREMAININGQTY as a long.
        /// </summary>
        [JsonProperty("AQUANTITY")] public string Quantity { get; set; }

        [JsonProperty("ATRADEDQTY")] public string TradedQty { get; set; }

        [JsonProperty("AMODIFYQTY")] public string ModifyQty { get; set; }

        [JsonProperty("APRICETYPE")] public string PriceType { get; set; }

        [JsonProperty("APRICE")] public string Price { get; set; }

        [JsonProperty("AEXCHANGE")] public string Exchange { get; set; }

        [JsonProperty("AORDERSTATUS_VN")] public string OrderStatus_VN { get; set; }

        /// <summary>
        /// The unsuffixed AORDERSTATUS key is read as the English status, next to the _VN one
        /// above.
        /// </summary>
        [JsonProperty("AORDERSTATUS")] public string OrderStatus_EN { get; set; }

        [JsonProperty("ATRADINGACCOUNT")] public string TradingAccount { get; set; }

        [JsonProperty("ATRADINGACCOUNT_VN")] public string TradingAccountVN { get; set; }

        [JsonProperty("AREMAININGQTY")] public string RemainingQty { get; set; }

        [JsonProperty("AEXCHANGEORDERNO")] public string ExchangeOrderNo { get; set; }

        [JsonProperty("AMARKETSEGMENT")] public string MarketSegment { get; set; }

        [JsonProperty("ACONTRACTNO")] public string MarginContractNo { get; set; }

        [JsonProperty("AORDERSESSION")] public string OrderSession { get; set; }

        [JsonProperty("AERRORCODE")] public string ErrorCode { get; set; }

        [JsonProperty("APLACEDBY")] public string PlacedBy { get; set; }

        [JsonProperty("AMODIFYUNDERPROCESS")] public string ModifyUnderProcess { get; set; }

        [JsonProperty("ACANCELUNDERPROCESS")] public string CancelUnderProcess { get; set; }

        [JsonProperty("AMESSAGE_VN")] public string MessageVN { get; set; }

        [JsonProperty("AMESSAGE_EN")] public string MessageEN { get; set; }
    }
}
