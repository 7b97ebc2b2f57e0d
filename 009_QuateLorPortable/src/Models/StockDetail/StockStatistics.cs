/*
 * A statistics row filled by Json.NET, with every value held as a string from the key in its
 * JsonProperty attribute. Like StockHistory, it extends BindableBase without using SetProperty, so
 * later assignments raise no change notification. Keys mix upper-case names containing underscores
 * with a few lower-case ones. Most property names drop those underscores, so removing an attribute
 * would leave that property unbound.
 */
using Newtonsoft.Json;
using Prism.Mvvm;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.StockDetail
{
    public class StockStatistics : BindableBase
    {
        public StockStatistics()
        {

        }

        [JsonProperty("ID")]
        public string ID { get; set; }

        [JsonProperty("CODE")]
        public string Code { get; set; }

        [JsonProperty("CENTER")]
        public string Center { get; set; }

        [JsonProperty("TRADING_DATE")]
        public string TradingDate { get; set; }

        [JsonProperty("BASIC_PRICE")]
        public string BasicPrice { get; set; }

        [JsonProperty("CEILING_PRICE")]
        public string CeilingPrice { get; set; }

        [JsonProperty("FLOOR_PRICE")]
        public string FloorPrice { get; set; }

        [JsonProperty("OPEN_PRICE")]
        public string OpenPrice { get; set; }

        [JsonProperty("CLOSE_PRICE")]
        public string ClosePrice { get; set; }

        [JsonProperty("HIGHEST_PRICE")]
        public string HighestPrice { get; set; }

        [JsonProperty("LOWEST_PRICE")]
        public string LowestPrice { get; set; }

        [JsonProperty("AVERAGE_PRICE")]
        public string AveragePrice { get; set; }

        [JsonProperty("TOTAL_OFFER_QTTY")]
        public string TotalOfferQtty { get; set; }

        [JsonProperty("TOTAL_BID_QTTY")]
        public string TotalBidQtty { get; set; }

        [JsonProperty("OFFER_COUNT")]
        public string OfferCount { get; set; }

        [JsonProperty("BID_COUNT")]
        public string BidCount { get; set; }

        [JsonProperty("NM_TOTAL_TRADED_QTTY")]
        public string NmTotalTradedQtty { get; set; }

        [JsonProperty("NM_TOTAL_TRADED_VALUE")]
        public string NmTotalTradedValue { get; set; }

        [JsonProperty("PT_TOTAL_TRADED_QTTY")]
        public string PtTotalTradedQtty { get; set; }

        [JsonProperty("PT_TOTAL_TRADED_VALUE")]
        public string PtTotalTradedValue { get; set; }

        [JsonProperty("TOTAL_TRADING_QTTY")]
        public string TotalTradingQtty { get; set; }

        [JsonProperty("TOTAL_TRADING_VALUE")]
        public string TotalTradingValue { get; set; }

        /// <summary>
        /// CHANGE_VALUE fills Change, and CHANGE_PERCENT fills ChangePct. The property names are
        /// shorter than the keys, so search by the attribute string.
        /// </summary>
        [JsonProperty("CHANGE_VALUE")]
        public string Change { get; set; }

        [JsonProperty("CHANGE_PERCENT")]
        public string ChangePct { get; set; }

        /// <summary>
        /// The four ROOM_ values are independent strings, and nothing here keeps total, current and
        /// remaining consistent with each other.
        /// </summary>
        [JsonProperty("ROOM_TOTAL")]
        public string RoomTotal { get; set; }

        [JsonProperty("ROOM_CURRENT")]
        public string RoomCurrent { get; set; }

        [JsonProperty("ROOM_REMAIN")]
        public string RoomRemain { get; set; }

        [JsonProperty("ROOM_RATIO")]
        public string RoomRatio { get; set; }

        [JsonProperty("FOREIGN_BUY_QTTY")]
        public string ForeignBuyQtty { get; set; }

        [JsonProperty("FOREIGN_BUY_VALUE")]
        public string ForeignBuyValue { get; set; }

        [JsonProperty("FOREIGN_SELL_QTTY")]
        public string ForeignSellQtty { get; set; }

        [JsonProperty("FOREIGN_SELL_VALUE")]
        public string ForeignSellValue { get; set; }

        [JsonProperty("UpdateDate")]
        public string UpdateDate { get; set; }

        /// <summary>
        /// The lower-case keys color, color_low and color_high fill the ColorKey properties as
        /// plain text. Nothing in this class gives them a meaning.
        /// </summary>
        [JsonProperty("color")]
        public string ChangeColorKey { get; set; }

        [JsonProperty("color_low")]
        public string LowColorKey { get; set; }

        [JsonProperty("color_high")]
        public string HighColorKey { get; set; }

        /// <summary>
        /// Json.NET matches last, label and vol by exact case first and then case-insensitively, so
        /// an upper-case LAST in the payload would also bind here.
        /// </summary>
        [JsonProperty("last")]
        public string Last { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("vol")]
        public string Vol { get; set; }

        /// <summary>
        /// The NEW_ keys fill properties separate from FOREIGN_SELL_VALUE, FOREIGN_SELL_QTTY and
        /// CHANGE_PERCENT. Both sets are deserialized independently, and nothing here relates them
        /// or prefers one over the other.
        /// </summary>
        [JsonProperty("NEW_FOREIGN_SELL_VALUE")]
        public string NewForeignSellValue { get; set; }

        [JsonProperty("NEW_FOREIGN_SELL_QTTY")]
        public string NewForeignSellQtty { get; set; }

        [JsonProperty("NEW_CHANGE_PERCENT")]
        public string NewChangePercent { get; set; }
    }
}
