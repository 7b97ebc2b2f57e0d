using System.Globalization;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Helpers;
using Xamarin.Forms;

namespace QuateLor.Portable.Models.ConditionalOrder
{
    /// <summary>
    /// A stop-loss (conditional) order of the client (stop-loss history). OrderType "B" buys and
    /// "S" sells; the order goes to the exchange at Price (0 for a market order) once the market
    /// price reaches ActivePrice. StatusName is the status in Vietnamese (e.g. "Chờ kích hoạt"
    /// waiting, "Bị từ chối" rejected, with Reason), StatusNameEN in English.
    /// </summary>
    public class HistoryStoplossModel
    {
        private const string WaitingStatus = "Chờ kích hoạt";

        public long TRANID { get; set; }
        public string Symbol { get; set; }
        public string OrderType { get; set; }
        public long Quantity { get; set; }
        public double Price { get; set; }
        public double ActivePrice { get; set; }
        public string StatusName { get; set; }
        public string StatusNameEN { get; set; }
        public string Reason { get; set; }
        public string OrderTime { get; set; }
        public string SENDORDERTIME { get; set; }
        public string ACONTRACTNO { get; set; }
        /// <summary>1 when the order fires as the price rises to ActivePrice, 0 as it falls to it.</summary>
        public int Greater { get; set; }

        public bool IsBuy => OrderType == "B";

        /// <summary>
        /// Buy orders show in the price-up colour, sell orders in the price-down colour.
        /// </summary>
        public Color Color => IsBuy ? ColorConstants.ColorPriceUp : ColorConstants.ColorPriceDown;

        /// <summary>
        /// The order price as numeric text, or "MP" for a market order.
        /// </summary>
        public string PriceConvert => Price == 0 ? "MP" : Price.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// The trigger condition on the market price: at or above ActivePrice (Greater 1), at or below it (0).
        /// </summary>
        public string ConditionConvert => Greater == 1 ? "≥" : "≤";

        /// <summary>
        /// The status in the app's current language.
        /// </summary>
        public string StatusConvert =>
            LanguageHelper.CurrentCulture().TwoLetterISOLanguageName == "vi" || string.IsNullOrEmpty(StatusNameEN) ? StatusName : StatusNameEN;

        public string StatusNameShow => StatusConvert;

        /// <summary>
        /// A waiting order can be cancelled; its row shows the cancel icon.
        /// </summary>
        public string IconSelection => StatusName == WaitingStatus ? "resource://QuateLor.Portable.Resources.Svg.icon_cancel.svg" : null;
    }
}
