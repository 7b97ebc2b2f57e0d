/*
 * Maps one stock-holding row of an asset report. Apart from the symbol, each value is a nullable
 * double, so a JSON null or a missing key leaves null rather than 0, and consumers must check
 * HasValue before arithmetic.
 */
using Newtonsoft.Json;

namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    public class AssetStockModel
    {

        [JsonProperty("SYMBOL")]
        public string symbol { get; set; }

        [JsonProperty("VAL")]
        public double? VAL { get; set; }

        [JsonProperty("RE")]
        public double? RE { get; set; }

        [JsonProperty("MO")]
        public double? MO { get; set; }

        /// <summary>
        /// The three STOCKT keys each bind to their own property.
        /// </summary>
        [JsonProperty("STOCKT0")]
        public double? stockt0 { get; set; }

        [JsonProperty("STOCKT1")]
        public double? stockt1 { get; set; }

        [JsonProperty("STOCKT2")]
        public double? stockt2 { get; set; }

        [JsonProperty("PENDINGQTTY")]
        public double? PendingQtty { get; set; }

        [JsonProperty("AVAILABLE_QTY")]
        public double? Available_Qty { get; set; }

        [JsonProperty("LASTEST_PRICE")]
        public double? Lastest_Price { get; set; }

        /// <summary>
        /// Totals and rates are read as the response delivers them; nothing in this class derives
        /// them from quantity and price.
        /// </summary>
        [JsonProperty("TOTAL_LASTEST_PRICE")]
        public double? Total_Lastest_Price { get; set; }

        [JsonProperty("AVGPRICE")]
        public double? AvgPrice { get; set; }

        [JsonProperty("TOTAL_AVGPRICE")]
        public double? Total_AvgPrice { get; set; }

        [JsonProperty("IMCOME")]
        public double? Imcome { get; set; }

        [JsonProperty("RATE_IMCOME")]
        public double? Rate_Imcome { get; set; }

        [JsonProperty("GR")]
        public double? Gr { get; set; }

    }
}
