/*
 * Maps an order history row from A-prefixed JSON keys also used by OrderDetailModel, and adds
 * display helpers. TextColorItem picks a text colour from the buy/sell flag and PriceView picks
 * the price text from the price type; both are recomputed on every read. Three ByLangue strings
 * have no JSON binding and are left for code to fill in.
 */
using System.Drawing;

using QuateLor.Portable.Configurations;

using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    public class OrderHistoryModel
    {
        [JsonProperty("ATRADINGACCOUNT")]public string TradingAccount { get; set; }

        [JsonProperty("ATRADINGACCOUNT_VN")]public string TradingAccountVN { get; set; }

        [JsonProperty("APLACEDBY")] public string PlaceBy { get; set; }

        [JsonProperty("AMESSAGE_VN")] public string MessageVN { get; set; }

        [JsonProperty("AMESSAGE_EN")] public string MessageEN { get; set; }

        [JsonProperty("ATRANID")] public string TranID { get; set; }

        [JsonProperty("AORDERID")]public string OrderID { get; set; }

        [JsonProperty("ACLIENTCODE")] public string ClientCode { get; set; }

        [JsonProperty("AORDERTYPE")] public string OrderType_EN { get; set; }

        [JsonProperty("AORDERTYPE_VN")] public string OrderType_VN { get; set; }

        [JsonProperty("ADATETIME")]public string OrderDatetime { get; set; }

        [JsonProperty("ALASTTRADEDTIME")]public string LastTradedTime { get; set; }

        [JsonProperty("ASTOCKCODE")] public string StockCode { get; set; }

        [JsonProperty("APRODUCTTYPE")] public string ProductType { get; set; }

        [JsonProperty("ABUYSELL")] public string BuySellIndicator { get; set; }

        [JsonProperty("AQUANTITY")] public string Quantity { get; set; }

        [JsonProperty("ATRADEDQTY")]public string TradedQty { get; set; }

        [JsonProperty("AMODIFYQTY")]public string ModifyQty { get; set; }

        [JsonProperty("APRICETYPE")]public string PriceType { get; set; }

        [JsonProperty("APRICE")] public string Price { get; set; }

        [JsonProperty("AEXCHANGE")] public string Exchange { get; set; }

        [JsonProperty("AORDERSTATUS_VN")] public string OrderStatus_VN { get; set; }

        [JsonProperty("AORDERSTATUS")] public string OrderStatus_EN { get; set; }

        /// <summary>
        /// Typed long, so the JSON value must convert to an integer or deserialization fails; a
        /// missing key leaves 0.
        /// </summary>
        [JsonProperty("AREMAININGQTY")]public long RemainingQty { get; set; }

        [JsonProperty("AEXCHANGEORDERNO")] public string ExchangeOrderNo { get; set; }

        [JsonProperty("AMARKETSEGMENT")] public string MarketSegment { get; set; }

        [JsonProperty("ACONTRACTNO")] public string MarginContractNo { get; set; }

        [JsonProperty("AORDERSESSION")]public string OrderSession { get; set; }

        [JsonProperty("AERRORCODE")]public string ErrorCode { get; set; }

       
        /// <summary>
        /// Without JsonProperty these bind only to keys of the same name, and otherwise stay null
        /// until assigned.
        /// </summary>
        public string StatusByLangue { get; set; }
        public string OrderStatusByLangue { get; set; }
        public string ErrorCodeByLangue { get; set; }

        /// <summary>
        /// BuySellIndicator must be non-null before this is read, since Equals is called on it.
        /// Matching is ordinal and case-sensitive: "B" gives the blue colour, "S" the sell red, and
        /// anything else, such as "b" or "", falls to ColorPriceDown.
        /// </summary>
        public Color TextColorItem
        {
            get
            {
                if (BuySellIndicator.Equals("B"))
                {
                    return AppSettings.ColorFENNEVOBlue;
                }

                if (BuySellIndicator.Equals("S"))
                {
                    return AppSettings.ColorFENNEVOSellRed;
                }

                return AppConstants.ColorConstants.ColorPriceDown;
            }
        }

        /// <summary>
        /// Only the exact, case-sensitive price type "LO" shows the Price value; any other type,
        /// for example "MP", is shown as its own code in place of a price.
        /// </summary>
        public string PriceView
        {
            get
            {
                if (PriceType == "LO")
                {
                    return Price;
                }

                return PriceType;
            }
        }
    }
}
