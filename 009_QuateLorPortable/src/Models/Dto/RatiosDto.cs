/*
 * Wraps a Ratios record for display, turning each nullable figure into text. Most getters format
 * with the "N" pattern under AppSettings.EnglishCultureInfo, drop any ".00" and fall back to "N/A"
 * when the value is null. Market cap and the book-value product instead go through
 * ConvertStringToCollapseString, the only use of the injected property service. Nothing is cached:
 * every getter recomputes from the base fields on each read.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.QuademexGatewayModel;

namespace QuateLor.Portable.Models.Dto
{
    public class RatiosDto : Ratios
    {
        /// <summary>
        /// Used only by the collapse conversions, and stored by the constructor without a null
        /// check.
        /// </summary>
        private readonly IPropertyService _propertyService;

        public RatiosDto(IPropertyService propertyService)
        {
            _propertyService = propertyService;
        }

        /// <summary>
        /// Unlike MktCapExtend, this has no "N/A" fallback, and it formats with MktCap's own
        /// ToString under the current culture before collapsing.
        /// </summary>
        public string MktCapCollapse => (MktCap.ToString()).ConvertStringToCollapseString(_propertyService);

        /// <summary>
        /// If the culture gives two decimals and "," grouping, 1234 formats as "1,234.00" and
        /// becomes "1,234", while 1234.5 keeps "1,234.50". The same pattern repeats in the getters
        /// below.
        /// </summary>
        public string PEExtend => PE?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string RepEPSExtend => RepEPS?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string EpsAdjExtend => EpsAdj?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string EpsAdjustedSTCExtend
            => EpsAdjustedSTC?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string PBvExtend => PBv?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string Last4qBvOCpExtend
        {
            get
            {
                // A missing factor yields "N/A" rather than a partial value.
                if (Last4qBvOCp != null && Os != null)
                {
                    // Both factors are non-null here, so the product is too. It is turned into
                    // text with the current culture, not the English one, before collapsing.
                    var las = (Last4qBvOCp * Os)?.ToString();
                    return las.ConvertStringToCollapseString(_propertyService);
                }

                return "N/A";
            }
        }

        public string PeriodBvOcpExtend => PeriodBvOcp?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string ListedExtend => Listed?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string OsExtend => Os?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string AvgQty10Extend
            => AvgQty10?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string Low52Extend => Low52?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string High52Extend
            => High52?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string TLSHNNExtend => TLSHNN?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string MktCapExtend
            => MktCap?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string RoomTotalExtend
            => RoomTotal?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string RoomCurrentExtend
            => RoomCurrent?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string RoomRemainExtend
            => RoomRemain?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        /// <summary>
        /// This keeps the decimals and appends "%", so with two decimal digits 12.5 shows "12.50%"
        /// and 3 shows "3.00%".
        /// </summary>
        public string RoomRatioExtend => RoomRatio != null ? $"{RoomRatio?.ToString("N", AppSettings.EnglishCultureInfo)}%" : "N/A";

        public string YTDExtend => YTD?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        public string MTDExtend => MTD?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";

        /// <summary>
        /// This uses the current culture's short date pattern, not AppSettings.EnglishCultureInfo,
        /// and has no "N/A" fallback.
        /// </summary>
        public string TradingDateExtend => TradingDate.ToShortDateString();
        public string PeAdjExtend => PeAdj?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";
        public string PbAdjExtend => PbAdj?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";
        public string Last4qEPSAdjExtend => Last4qEPSAdj?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";
        public string Last4qPEAdjExtend => Last4qPEAdj?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";
        public string Last4qPBAdjExtend => Last4qPBAdj?.ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "") ?? "N/A";
    }
}
