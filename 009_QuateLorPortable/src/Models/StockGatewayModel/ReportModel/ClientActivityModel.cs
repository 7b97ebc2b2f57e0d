/*
 * Maps one client activity row, an order record carried under largely the same A-prefixed JSON
 * keys as order history, onto lower-case properties named after those keys. All order values,
 * quantities and prices included, stay strings. Four more strings with no JSON binding hold text
 * set by code, and TextColorItem derives a colour from the buy/sell flag on each read.
 */
using QuateLor.Portable.Configurations;
using Newtonsoft.Json;
using System.Drawing;

namespace QuateLor.Portable.Models.StockGatewayModel.ReportModel
{
    public class ClientActivityModel
    {
        [JsonProperty("ASTOCKCODE")]
        public string astockcode { get; set; }

        [JsonProperty("ABUYSELL")]
        public string abuysell { get; set; }

        /// <summary>
        /// Remaining quantity is a string here, while OrderHistoryModel reads the same key as a
        /// long.
        /// </summary>
        [JsonProperty("AREMAININGQTY")]
        public string aremainingqty { get; set; }

        [JsonProperty("APRICETYPE")]
        public string apricetype { get; set; }

        [JsonProperty("AORDERSTATUS")]
        public string aorderstatus { get; set; }

        [JsonProperty("AORDERSTATUS_VN")]
        public string aorderstatus_vn { get; set; }

        [JsonProperty("APRODUCTTYPE")]
        public string aproducttype { get; set; }

        [JsonProperty("AEXCHANGE")]
        public string aexchange { get; set; }

        [JsonProperty("AMARKETSEGMENT")]
        public string amarketsegment { get; set; }

        [JsonProperty("AORIGORDERID")]
        public string aorigorderid { get; set; }

        [JsonProperty("ALASTTRANID")]
        public string alasttranid { get; set; }

        [JsonProperty("AORDERID")]
        public string aorderid { get; set; }

        [JsonProperty("ATRANID")]
        public string atranid { get; set; }

        [JsonProperty("ACLIENTCODE")]
        public string aclientcode { get; set; }

        [JsonProperty("AQUANTITY")]
        public string aquantity { get; set; }

        [JsonProperty("ATRADEDQTY")]
        public string atradedqty { get; set; }

        [JsonProperty("AERRORCODE")]
        public string aerrorcode { get; set; }

        [JsonProperty("AMESSAGE_VN")]
        public string amessage_vn { get; set; }


        /// <summary>
        /// AMESSAGE_EN and AMESSAGE_VN hold the two language forms of the row's message; Message
        /// below is a separate property with no JSON key.
        /// </summary>
        [JsonProperty("AMESSAGE_EN")]
        public string amessage_en { get; set; }
        [JsonProperty("AMODIFYQTY")]
        public string amodifyqty { get; set; }

        [JsonProperty("ADATETIME")]
        public string adatetime { get; set; }


        [JsonProperty("ALASTTRADEDTIME")]
        public string alasttradedtime { get; set; }

        [JsonProperty("AEXCHANGEORDERNO")]
        public string aexchangeorderno { get; set; }

        [JsonProperty("AORDERTYPE")]
        public string aordertype { get; set; }

        [JsonProperty("AORDERTYPE_VN")]
        public string aordertype_vn { get; set; }

        [JsonProperty("AORDERSESSION")]
        public string aordersession { get; set; }

        [JsonProperty("ACONTRACTNO")]
        public string acontractno { get; set; }

        [JsonProperty("ATRADINGACCOUNT")]
        public string atradingaccount { get; set; }

        [JsonProperty("ATRADINGACCOUNT_VN")]
        public string atradingaccount_vn { get; set; }

        [JsonProperty("APLACEDBY")]
        public string aplacedby { get; set; }

        [JsonProperty("APRICE")]
        public string aprice { get; set; }

        /// <summary>
        /// These have no JsonProperty, so they fill only from keys of the same name and otherwise
        /// remain null until code assigns them.
        /// </summary>
        public string StatusByLangue { get; set; }

        public string ProductTypeByLangue { get; set; }
        public string OrderTypeByLangue { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Same rule as OrderHistoryModel.TextColorItem: abuysell must be non-null because Equals
        /// is called on it; exact "B" yields the blue colour, exact "S" the sell red, and any other
        /// value, e.g. "s", yields ColorPriceDown.
        /// </summary>
        public Color TextColorItem
        {
            get
            {
                if (abuysell.Equals("B"))
                {
                    return AppSettings.ColorFENNEVOBlue;
                }

                if (abuysell.Equals("S"))
                {
                    return AppSettings.ColorFENNEVOSellRed;
                }

                return AppConstants.ColorConstants.ColorPriceDown;
            }
        }
    }
}
