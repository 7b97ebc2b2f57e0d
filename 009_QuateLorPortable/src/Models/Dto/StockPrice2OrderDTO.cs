/*
 * Holds one stock's ceiling, reference and floor prices plus the match, best sell and best buy
 * prices as text, and turns each price into a display color for data binding. The price strings
 * are parsed on demand through ConvertToDouble. When a setter's value actually changes, it also
 * raises change notification for the matching color property so bound views repaint. Each color
 * compares the parsed value with the fixed levels in a set order.
 */
using QuateLor.Portable.Helpers;
using Prism.Mvvm;
using System.Globalization;
using Xamarin.Forms;
using static QuateLor.Portable.Configurations.AppSettings;

namespace QuateLor.Portable.Models.Dto {
    public class StockPrice2OrderDTO : BindableBase
    {

        /// <summary>
        /// Raw price text as last assigned; stays null until first set.
        /// </summary>
        private string _buyPrice1;
        private string _sellPrice1;
        private string _matchPrice;

        public double CeilPrice { get; set; }
        /// <summary>
        /// Formats with the en-US culture so the decimal separator is a dot whatever the device
        /// locale, e.g. 25.5 shows as "25.5".
        /// </summary>
        public string CeilPriceView => CeilPrice.ToString(new CultureInfo("en-US"));
        public double RefPrice { get; set; }
        public string RefPriceView => RefPrice.ToString(new CultureInfo("en-US"));
        public double FloorPrice { get; set; }
        public string FloorPriceView => FloorPrice.ToString(new CultureInfo("en-US"));
        public double SellPrice1Value => SellPrice1.ConvertToDouble();
        public double BuyPrice1Value => BuyPrice1.ConvertToDouble();
        public double MatchPriceValue => MatchPrice.ConvertToDouble();

        public string MatchPrice
        {
            // An unset price reads as "0" rather than null.
            get { return _matchPrice ?? "0"; }
            set
            {
                // SetProperty returns true only when the value differs, so setting the same string
                // twice raises no color notification.
                if (SetProperty(ref _matchPrice, value))
                {
                    RaisePropertyChanged(nameof(MatchColor));
                }
            }
        }

        public string SellPrice1
        {
            get { return _sellPrice1 ?? "0"; }
            set
            {
                if (SetProperty(ref _sellPrice1, value))
                {
                    RaisePropertyChanged(nameof(SellColor1));
                }
            }
        }
        public string BuyPrice1
        {
            get { return _buyPrice1 ?? "0"; }
            set
            {
                if (SetProperty(ref _buyPrice1, value))
                {
                    RaisePropertyChanged(nameof(BuyColor1));
                }
            }
        }

        public StockPrice2OrderDTO()
        {

        }

        /// <summary>
        /// The reference levels are set only here or through their public setters, and none of
        /// those setters notifies a color property.
        /// </summary>
        public StockPrice2OrderDTO(double ceilPrice, double floorPrice, double refPrice)
        {
            CeilPrice = ceilPrice;
            FloorPrice = floorPrice;
            RefPrice = refPrice;
        }

        public Color MatchColor
        {
            get
            {
                // Auction markers such as ATC are not numeric prices, so they return white before
                // any parsing.
                if (string.IsNullOrEmpty(MatchPrice) || MatchPrice.ToUpper().Equals("ATC") || MatchPrice.Equals("ATO"))
                    return ColorWhite;

                // Checks run in order: zero, ceiling, reference, floor, then above or below
                // reference, using exact double equality. With ceiling 27.8, reference 26 and
                // floor 24.2, a match of 27.8 gives the ceiling color, 26.5 the up color and 25
                // the down color.
                if (MatchPriceValue == 0)
                    return ColorWhite;
                else if (MatchPriceValue == CeilPrice)
                    return ColorCeilPrice;
                else if (MatchPriceValue == RefPrice)
                    return ColorRefPrice;
                else if (MatchPriceValue == FloorPrice)
                    return ColorFloorPrice;
                else if (MatchPriceValue > RefPrice)
                    return ColorTextPriceUp;
                else
                    return ColorTextPriceDown;
            }
        }

        public Color SellColor1
        {
            get
            {
                // Same order of checks as MatchColor, applied to the best sell price.
                if (string.IsNullOrEmpty(SellPrice1) || SellPrice1.ToUpper().Equals("ATC") || MatchPrice.Equals("ATO"))
                    return ColorWhite;

                if (SellPrice1Value == 0)
                    return ColorWhite;
                else if (SellPrice1Value == CeilPrice)
                    return ColorCeilPrice;
                else if (SellPrice1Value == RefPrice)
                    return ColorRefPrice;
                else if (SellPrice1Value == FloorPrice)
                    return ColorFloorPrice;
                else if (SellPrice1Value > RefPrice)
                    return ColorTextPriceUp;
                else
                    return ColorTextPriceDown;
            }
        }

        public Color BuyColor1
        {
            get
            {
                // Same order of checks as MatchColor, applied to the best buy price.
                if (string.IsNullOrEmpty(BuyPrice1) || BuyPrice1.ToUpper().Equals("ATC") || MatchPrice.Equals("ATO"))
                    return ColorWhite;

                if (BuyPrice1Value == 0)
                    return ColorWhite;
                else if (BuyPrice1Value == CeilPrice)
                    return ColorCeilPrice;
                else if (BuyPrice1Value == RefPrice)
                    return ColorRefPrice;
                else if (BuyPrice1Value == FloorPrice)
                    return ColorFloorPrice;
                else if (BuyPrice1Value > RefPrice)
                    return ColorTextPriceUp;
                else
                    return ColorTextPriceDown;
            }
        }
    }
}
