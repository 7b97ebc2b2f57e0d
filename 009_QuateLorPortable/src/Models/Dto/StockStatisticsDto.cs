/*
 * Extends StockStatistics with display strings and colours computed from its string price fields.
 * Every read parses the strings again through NumberHelpers.ConvertToDouble; nothing is cached or
 * notified. The properties ending in "1" divide prices by 1000, format with two decimals in the
 * English culture and drop a ".00" tail. The icon and colour getters compare the close or open
 * price against ceiling, reference (BasicPrice) and floor in a fixed order, so the first match
 * wins.
 */
using System;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.StockDetail;
using Xamarin.Forms;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.Dto
{
    public class StockStatisticsDto : StockStatistics
    {
        /// <summary>
        /// Worked example: BasicPrice "25300" gives 25.3, formatted "25.30" and kept as is; "25000"
        /// gives "25.00", which becomes "25". Because "f2" leaves exactly two decimals, ".00" can
        /// only match at the end.
        /// </summary>
        public string BasicPriceValue1 => (BasicPriceValue/1000.0).ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00",""); 

        public string ChangeValue1 => (ChangeValue/1000.0).ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00",""); 

        /// <summary>
        /// Unlike the price strings, the percentage is not divided by 1000: 1.5 becomes "1.50", and
        /// 2 becomes "2".
        /// </summary>
        public string ChangePctValue1 => (ChangePctValue).ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00",""); 

        public string OpenPriceValue1 => (OpenPriceValue/1000.0).ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00",""); 

        public string ClosePriceValue1 => (ClosePriceValue/1000.0).ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00",""); 

        public string CeilingPriceValue1 => (CeilingPriceValue/1000.0).ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00",""); 

        public string FloorPriceValue1 => (FloorPriceValue/1000.0).ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00",""); 

        /// <summary>
        /// High and low are parsed inline from the inherited strings, since no private parsed
        /// property exists for them.
        /// </summary>
        public string HighestPriceValue1 => (NumberHelpers.ConvertToDouble(HighestPrice)/1000.0).ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00",""); 

        public string LowestPriceValue1 => (NumberHelpers.ConvertToDouble(LowestPrice)/1000.0).ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00","");

        public double ChangeValue => NumberHelpers.ConvertToDouble(Change);

        public double ChangePctValue => NumberHelpers.ConvertToDouble(ChangePct);

        private double OpenPriceValue => NumberHelpers.ConvertToDouble(OpenPrice);

        private double ClosePriceValue => NumberHelpers.ConvertToDouble(ClosePrice);

        private double CeilingPriceValue => NumberHelpers.ConvertToDouble(CeilingPrice);

        private double FloorPriceValue => NumberHelpers.ConvertToDouble(FloorPrice);

        private double BasicPriceValue => NumberHelpers.ConvertToDouble(BasicPrice);

        /// <summary>
        /// Returns an up, down or square glyph. Ceiling is tested before reference, so a close
        /// equal to both shows up. The tests use exact double equality. An empty close price shows
        /// the square before any parsing is done.
        /// </summary>
        public string StockIcon
        {
            get
            {
                if (string.IsNullOrEmpty(ClosePrice)) return "■";

                if (ClosePriceValue == CeilingPriceValue) return "▲";

                if (ClosePriceValue == BasicPriceValue) return "■";

                if (ClosePriceValue == FloorPriceValue) return "▼";

                if (ClosePriceValue > BasicPriceValue) return "▲";

                if (ClosePriceValue < BasicPriceValue) return "▼";

                return "■";
            }
        }

        /// <summary>
        /// Same order as StockIcon, but each equality test allows a tolerance of 0.1 on the
        /// unscaled values. For example, close 25300.05 against reference 25300 counts as
        /// unchanged. Outside the tolerance, above the reference gives the rise colour and below it
        /// gives the fall colour.
        /// </summary>
        public Color ChangeColor
        {
            get
            {
                if (string.IsNullOrEmpty(ClosePrice)) return AppConstants.ColorConstants.ColorPriceUnchanged;

                if (Math.Abs(ClosePriceValue - CeilingPriceValue) < 0.1d) return AppConstants.ColorConstants.ColorCeilPrice;

                if (Math.Abs(ClosePriceValue - BasicPriceValue) < 0.1d) return AppConstants.ColorConstants.ColorPriceUnchanged;

                if (Math.Abs(ClosePriceValue - FloorPriceValue) < 0.1d) return AppConstants.ColorConstants.ColorFloorPrice;

                if (ClosePriceValue > BasicPriceValue) return AppConstants.ColorConstants.ColorPriceUp;

                if (ClosePriceValue < BasicPriceValue) return AppConstants.ColorConstants.ColorPriceDown;

                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }

        /// <summary>
        /// Maps LowColorKey letters to colours. Null, empty or any unlisted letter gives
        /// AppSettings.ColorBlack rather than the unchanged colour. "d" is matched inside the
        /// default branch, so it still gets the fall colour.
        /// </summary>
        public Color LowColor
        {
            get
            {
                if (string.IsNullOrEmpty(LowColorKey)) return AppSettings.ColorBlack;

                switch (LowColorKey)
                {
                    case "c":
                        return AppConstants.ColorConstants.ColorCeilPrice;

                    case "r":
                        return AppConstants.ColorConstants.ColorPriceUnchanged;

                    case "f":
                        return AppConstants.ColorConstants.ColorFloorPrice;

                    case "u":
                        return AppConstants.ColorConstants.ColorPriceUp;

                    default:
                        return LowColorKey == "d" ? AppConstants.ColorConstants.ColorPriceDown : AppSettings.ColorBlack;
                }
            }
        }

        /// <summary>
        /// Same mapping as LowColor, applied to HighColorKey.
        /// </summary>
        public Color HighColor
        {
            get
            {
                if (string.IsNullOrEmpty(HighColorKey)) return AppSettings.ColorBlack;

                switch (HighColorKey)
                {
                    case "c":
                        return AppConstants.ColorConstants.ColorCeilPrice;

                    case "r":
                        return AppConstants.ColorConstants.ColorPriceUnchanged;

                    case "f":
                        return AppConstants.ColorConstants.ColorFloorPrice;

                    case "u":
                        return AppConstants.ColorConstants.ColorPriceUp;

                    default:
                        return HighColorKey == "d" ? AppConstants.ColorConstants.ColorPriceDown : AppSettings.ColorBlack;
                }
            }
        }

        /// <summary>
        /// There is no empty-string guard here, so OpenPrice is always parsed. Ceiling is checked
        /// before floor and floor before reference, all with exact equality. A higher or lower open
        /// price then gives the rise or fall colour.
        /// </summary>
        public Color OpenColor
        {
            get
            {
                if (OpenPriceValue == CeilingPriceValue) return AppConstants.ColorConstants.ColorCeilPrice;

                if (OpenPriceValue == FloorPriceValue) return AppConstants.ColorConstants.ColorFloorPrice;

                if (OpenPriceValue == BasicPriceValue) return AppConstants.ColorConstants.ColorPriceUnchanged;

                if (OpenPriceValue > BasicPriceValue) return AppConstants.ColorConstants.ColorPriceUp;

                if (OpenPriceValue < BasicPriceValue) return AppConstants.ColorConstants.ColorPriceDown;

                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }
    }
}
