/*
 * Holds one stock's quote as bindable strings: match and change prices, three buy and three sell
 * levels, reference, ceiling and floor, session prices and foreign quantities. Prism's
 * BindableBase raises the change notifications. Setters for prices, quantities and the up/down
 * code also raise notifications for the display properties built from them, so a bound view
 * refreshes the icon, colors and best-level labels along with the raw text. Each numeric
 * comparison parses the stored string again through NumberHelpers.ConvertToDouble when it is read.
 * Each price color compares its value with ceiling, reference and floor and takes its color from
 * AppSettings, or from AppConstants for empty, zero or ATO/ATC cases.
 */
namespace QuateLor.Portable.Models.Dto
{
    using QuateLor.Portable.Configurations;
    using QuateLor.Portable.Helpers;
    using QuateLor.Portable.Models.Enums;
    using Prism.Mvvm;
    using System;
    using Xamarin.Forms;

    public class StockPrice2DTO : BindableBase
    {
        private string _matchPrice;
        private string _changePrice;
        private string _changePricePct;
        private string _buyPrice3;
        private string _buyQtty3;
        private string _buyPrice2;
        private string _buyQtty2;
        private string _totalQtty;
        private string _floor;
        private string _refPrice;
        private string _ceiling;
        private string _buyPrice1;
        private string _buyQtty1;
        private string _sellPrice1;
        private string _sellQtty1;
        private string _sellPrice2;
        private string _sellQtty2;
        private string _sellPrice3;
        private string _sellQtty3;
        private string _openPrice;
        private string _highestPrice;
        private string _lowestPrice;
        private string _average;
        private string _room;
        private string _foreignBuyQtty;
        private string _foreignSellQtty;
        private string _matchQty;
        /// <summary>
        /// Backing field for IsVisibleChange; IsVisibleChangePct reads it inverted, so the two
        /// flags are always opposite.
        /// </summary>
        private bool _isVisibleChange;
        private string _upDown;
        /// <summary>
        /// Plain auto-property with no notification. GetPrice1 reads it to pick the "ATO" or "ATC"
        /// label, so BuyPrice1Str and SellPrice1Str reflect a new value only after a quantity or
        /// level-1 price setter raises their notification.
        /// </summary>
        public StatusMarket StastusMarket { get; set; }
        public string StockCode { get; set; }

        /// <summary>
        /// Raw up/down code. ChangeColor and StockIcon both switch on it, so the setter raises
        /// both.
        /// </summary>
        public string UpDown
        {
            get => _upDown;
            set
            {
                SetProperty(ref _upDown, value);
                RaisePropertyChanged(nameof(ChangeColor));
                RaisePropertyChanged(nameof(StockIcon));
            }
        }
        /// <summary>
        /// Maps UpDown to an arrow: "d" or "f" gives a down triangle, "u" or "c" gives an up
        /// triangle, and null, empty, "r" or any other value gives a square. Equals here is an
        /// exact, case-sensitive match, so "U" also gives a square.
        /// </summary>
        public string StockIcon
        {
            get
            {
                if (string.IsNullOrEmpty(UpDown))
                {
                    return "■";
                }

                if (UpDown.Equals("d") || UpDown.Equals("f"))
                {
                    return "▼";
                }

                if (UpDown.Equals("u") || UpDown.Equals("c"))
                {
                    return "▲";
                }

                return "■";
            }
        }

        public string MatchPrice { get => _matchPrice; set => SetProperty(ref _matchPrice, value); }
        public string ChangePrice { get => _changePrice; set => SetProperty(ref _changePrice, value); }
        public string ChangePricePct { get => _changePricePct; set => SetProperty(ref _changePricePct, value); }

        public string TotalQtty { get => _totalQtty; set => SetProperty(ref _totalQtty, value); }
        public string CenterNo { get; set; }
        public string Ceiling { get => _ceiling; set => SetProperty(ref _ceiling, value); }
        public string Floor { get => _floor; set => SetProperty(ref _floor, value); }
        public string RefPrice { get => _refPrice; set => SetProperty(ref _refPrice, value); }

        /// <summary>
        /// Raises ColorBuy3 as well, because that color is computed from this price on each read.
        /// </summary>
        public string BuyPrice3
        {
            get => _buyPrice3;
            set
            {
                SetProperty(ref _buyPrice3, value);
                RaisePropertyChanged(nameof(ColorBuy3));
            }
        }
        public string BuyQtty3 { get => _buyQtty3; set => SetProperty(ref _buyQtty3, value); }

        /// <summary>
        /// Raises ColorBuy2 as well, because that color is computed from this price on each read.
        /// </summary>
        public string BuyPrice2
        {
            get => _buyPrice2;
            set
            {
                SetProperty(ref _buyPrice2, value);
                RaisePropertyChanged(nameof(ColorBuy2));
            }
        }
        public string BuyQtty2 { get => _buyQtty2; set => SetProperty(ref _buyQtty2, value); }

        /// <summary>
        /// Both BuyPrice1Str and ColorBuy1 depend on this price, so the setter raises both.
        /// </summary>
        public string BuyPrice1
        {
            get => _buyPrice1;
            set
            {
                SetProperty(ref _buyPrice1, value);
                RaisePropertyChanged(nameof(BuyPrice1Str));
                RaisePropertyChanged(nameof(ColorBuy1));
            }
        }

        /// <summary>
        /// Swaps a zero best price for a session label. The swap happens only when price1Value is
        /// 0, qtty1Value is positive and the market status is Ato or Atc; in every other case the
        /// raw string comes back unchanged. Example: price1Value 0 and qtty1Value 500 give "ATO" in
        /// Ato and "ATC" in Atc. The same input in any other status returns price1 as is, and 0
        /// with qty 0 also returns price1.
        /// </summary>
        private string GetPrice1(string price1, double price1Value, double qtty1Value)
        {
            if (price1Value == 0 && qtty1Value > 0)
            {
                switch (StastusMarket)
                {
                    case StatusMarket.Ato:
                        return "ATO";
                    case StatusMarket.Atc:
                        return "ATC";
                    default:
                        break;
                }
            }
            return price1;
        }
        /// <summary>
        /// Display text for the best bid. It takes BuyPrice1 and BuyQtty1 through GetPrice1 on
        /// every read.
        /// </summary>
        public string BuyPrice1Str => GetPrice1(BuyPrice1, BuyPrice1Value, BuyQty1Value);

        /// <summary>
        /// The quantity decides whether GetPrice1 shows a label instead of the price, and ColorBuy1
        /// checks that label. The setter therefore raises BuyPrice1Str and ColorBuy1 along with the
        /// quantity itself.
        /// </summary>
        public string BuyQtty1
        {
            get => _buyQtty1;
            set
            {
                SetProperty(ref _buyQtty1, value);
                RaisePropertyChanged(nameof(BuyPrice1Str));
                RaisePropertyChanged(nameof(ColorBuy1));
            }
        }

        /// <summary>
        /// Raises SellPrice1Str and ColorSell1, mirroring BuyPrice1.
        /// </summary>
        public string SellPrice1
        {
            get => _sellPrice1;
            set
            {
                SetProperty(ref _sellPrice1, value);
                RaisePropertyChanged(nameof(SellPrice1Str));
                RaisePropertyChanged(nameof(ColorSell1));
            }
        }
        /// <summary>
        /// Display text for the best ask, built by GetPrice1 from SellPrice1 and SellQtty1 in the
        /// same way as BuyPrice1Str.
        /// </summary>
        public string SellPrice1Str => GetPrice1(SellPrice1, SellPrice1Value, SellQty1Value);


        /// <summary>
        /// Raises SellPrice1Str and ColorSell1 because the ask quantity decides the ATO/ATC label,
        /// as BuyQtty1 does for the bid.
        /// </summary>
        public string SellQtty1
        {
            get => _sellQtty1;
            set
            {
                SetProperty(ref _sellQtty1, value);
                RaisePropertyChanged(nameof(SellPrice1Str));
                RaisePropertyChanged(nameof(ColorSell1));
            }
        }

        /// <summary>
        /// Raises ColorSell2 as well, because that color is computed from this price on each read.
        /// </summary>
        public string SellPrice2
        {
            get => _sellPrice2; set
            {
                SetProperty(ref _sellPrice2, value);
                RaisePropertyChanged(nameof(ColorSell2));
            }
        }
        public string SellQtty2 { get => _sellQtty2; set => SetProperty(ref _sellQtty2, value); }

        /// <summary>
        /// Raises ColorSell3 as well, because that color is computed from this price on each read.
        /// </summary>
        public string SellPrice3
        {
            get => _sellPrice3;
            set
            {
                SetProperty(ref _sellPrice3, value);
                RaisePropertyChanged(nameof(ColorSell3));
            }
        }
        public string SellQtty3 { get => _sellQtty3; set => SetProperty(ref _sellQtty3, value); }

        /// <summary>
        /// Raises ColorOpen so the open price color follows the new value.
        /// </summary>
        public string OpenPrice
        {
            get => _openPrice;
            set
            {
                SetProperty(ref _openPrice, value);
                RaisePropertyChanged(nameof(ColorOpen));

            }
        }
        /// <summary>
        /// Raises ColorHighest so the color follows the new value.
        /// </summary>
        public string HighestPrice
        {
            get => _highestPrice;
            set
            {
                SetProperty(ref _highestPrice, value);
                RaisePropertyChanged(nameof(ColorHighest));

            }
        }
        /// <summary>
        /// Raises ColorLowest so the color follows the new value.
        /// </summary>
        public string LowestPrice
        {
            get => _lowestPrice;
            set
            {
                SetProperty(ref _lowestPrice, value);
                RaisePropertyChanged(nameof(ColorLowest));
            }
        }
        public string Average { get => _average; set => SetProperty(ref _average, value); }
        public string Room { get => _room; set => SetProperty(ref _room, value); }
        public string ForeignBuyQtty { get => _foreignBuyQtty; set => SetProperty(ref _foreignBuyQtty, value); }
        public string ForeignSellQtty { get => _foreignSellQtty; set => SetProperty(ref _foreignSellQtty, value); }
        public string MatchQty { get => _matchQty; set => SetProperty(ref _matchQty, value); }
        /// <summary>
        /// Always the opposite of IsVisibleChange, so exactly one of the two bound elements is
        /// visible. The IsVisibleChange setter raises this property too.
        /// </summary>
        public bool IsVisibleChangePct => !this._isVisibleChange;
        public bool IsVisibleChange
        {
            get => _isVisibleChange;
            set
            {
                SetProperty(ref _isVisibleChange, value);
                RaisePropertyChanged(nameof(IsVisibleChangePct));
            }
        }


        #region Bing Color
        /// <summary>
        /// Color for the change figures, chosen from the same codes StockIcon uses: "c" ceiling,
        /// "u" up, "r" unchanged, "d" down, "f" floor. A null or unknown code falls to the default
        /// branch and gets the unchanged color.
        /// </summary>
        public Color ChangeColor
        {
            get
            {
                switch (UpDown)
                {
                    case "c":
                        return AppSettings.ColorPriceCeiling.ToColor();
                    case "u":
                        return AppSettings.ColorPriceUp.ToColor();
                    case "r":
                        return AppSettings.ColorPriceUnChanged.ToColor();
                    case "d":
                        return AppSettings.ColorPriceDown.ToColor();
                    case "f":
                        return AppSettings.ColorPriceFloor.ToColor();
                    default:
                        return AppSettings.ColorPriceUnChanged.ToColor();
                }
            }
        }
        /// <summary>
        /// The rules run in order and the first match wins. Empty text gives black, and "ATC" or
        /// "ATO" in any letter case gives black. A parsed value of 0 gives white. Then come
        /// equality with ceiling, reference and floor, then above or below reference. Because
        /// ceiling is tested first, a price equal to both ceiling and reference takes the ceiling
        /// color. Example: ref 10, ceiling 10.7 and floor 9.3 give 10.7 the ceiling color, 10.2 the
        /// up color and 9.8 the down color.
        /// </summary>
        public Color ColorBuy3
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice3)) { return AppConstants.ColorConstants.ColorBlack; }
                if (BuyPrice3.ToUpper().Equals("ATC") || BuyPrice3.ToUpper().Equals("ATO")) { return AppConstants.ColorConstants.ColorBlack; }
                if (BuyPrice3Value == 0) { return AppConstants.ColorConstants.ColorWhite; }
                if (BuyPrice3Value == CeilingPriceValue) { return AppSettings.ColorPriceCeiling.ToColor(); }
                if (BuyPrice3Value == RefPriceValue) { return AppSettings.ColorPriceUnChanged.ToColor(); }
                if (BuyPrice3Value == FloorPriceValue) { return AppSettings.ColorPriceFloor.ToColor(); }
                if (BuyPrice3Value > RefPriceValue) { return AppSettings.ColorPriceUp.ToColor(); }
                // After the equality test on the reference, the closing else can only be reached
                // when all three comparisons fail, which for doubles means a NaN value.
                if (BuyPrice3Value < RefPriceValue) { return AppSettings.ColorPriceDown.ToColor(); }
                else { return AppSettings.ColorPriceUnChanged.ToColor(); };
            }
        }


        /// <summary>
        /// Same rule order as ColorBuy3, applied to the second bid level.
        /// </summary>
        public Color ColorBuy2
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice2)) { return AppConstants.ColorConstants.ColorBlack; }
                if (BuyPrice2.ToUpper().Equals("ATC") || BuyPrice2.ToUpper().Equals("ATO")) { return AppConstants.ColorConstants.ColorBlack; }
                if (BuyPrice2Value == 0) { return AppConstants.ColorConstants.ColorWhite; }
                if (BuyPrice2Value == CeilingPriceValue) { return AppSettings.ColorPriceCeiling.ToColor(); }
                if (BuyPrice2Value == RefPriceValue) { return AppSettings.ColorPriceUnChanged.ToColor(); }
                if (BuyPrice2Value == FloorPriceValue) { return AppSettings.ColorPriceFloor.ToColor(); }
                if (BuyPrice2Value > RefPriceValue) { return AppSettings.ColorPriceUp.ToColor(); }
                if (BuyPrice2Value < RefPriceValue) { return AppSettings.ColorPriceDown.ToColor(); }
                else { return AppSettings.ColorPriceUnChanged.ToColor(); };
            }
        }
        /// <summary>
        /// Same rule order as ColorBuy3, plus a check on BuyPrice1Str.
        /// </summary>
        public Color ColorBuy1
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice1)) { return AppConstants.ColorConstants.ColorBlack; }
                // Checking BuyPrice1Str as well as the raw price lets a zero best bid that
                // GetPrice1 labels ATO or ATC show black, instead of falling through to the white
                // zero case below.
                if (BuyPrice1.ToUpper().Equals("ATC") || BuyPrice1.ToUpper().Equals("ATO") || BuyPrice1Str.ToUpper().Equals("ATC") || BuyPrice1Str.ToUpper().Equals("ATO")) { return AppConstants.ColorConstants.ColorBlack; }
                if (BuyPrice1Value == 0) { return AppConstants.ColorConstants.ColorWhite; }
                if (BuyPrice1Value == CeilingPriceValue) { return AppSettings.ColorPriceCeiling.ToColor(); }
                if (BuyPrice1Value == RefPriceValue) { return AppSettings.ColorPriceUnChanged.ToColor(); }
                if (BuyPrice1Value == FloorPriceValue) { return AppSettings.ColorPriceFloor.ToColor(); }
                if (BuyPrice1Value > RefPriceValue) { return AppSettings.ColorPriceUp.ToColor(); }
                if (BuyPrice1Value < RefPriceValue) { return AppSettings.ColorPriceDown.ToColor(); }
                else { return AppSettings.ColorPriceUnChanged.ToColor(); };
            }
        }

        /// <summary>
        /// Same rule order as ColorBuy3, applied to the third ask level.
        /// </summary>
        public Color ColorSell3
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice3)) { return AppConstants.ColorConstants.ColorBlack; }
                if (SellPrice3.ToUpper().Equals("ATC") || SellPrice3.ToUpper().Equals("ATO")) { return AppConstants.ColorConstants.ColorBlack; }
                if (SellPrice3Value == 0) { return AppConstants.ColorConstants.ColorWhite; }
                if (SellPrice3Value == CeilingPriceValue) { return AppSettings.ColorPriceCeiling.ToColor(); }
                if (SellPrice3Value == RefPriceValue) { return AppSettings.ColorPriceUnChanged.ToColor(); }
                if (SellPrice3Value == FloorPriceValue) { return AppSettings.ColorPriceFloor.ToColor(); }
                if (SellPrice3Value > RefPriceValue) { return AppSettings.ColorPriceUp.ToColor(); }
                if (SellPrice3Value < RefPriceValue) { return AppSettings.ColorPriceDown.ToColor(); }
                else { return AppSettings.ColorPriceUnChanged.ToColor(); };
            }
        }
        /// <summary>
        /// Same rule order as ColorBuy3, applied to the second ask level.
        /// </summary>
        public Color ColorSell2
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice2)) { return AppConstants.ColorConstants.ColorBlack; }
                if (SellPrice2.ToUpper().Equals("ATC") || SellPrice2.ToUpper().Equals("ATO")) { return AppConstants.ColorConstants.ColorBlack; }
                if (SellPrice2Value == 0) { return AppConstants.ColorConstants.ColorWhite; }
                if (SellPrice2Value == CeilingPriceValue) { return AppSettings.ColorPriceCeiling.ToColor(); }
                if (SellPrice2Value == RefPriceValue) { return AppSettings.ColorPriceUnChanged.ToColor(); }
                if (SellPrice2Value == FloorPriceValue) { return AppSettings.ColorPriceFloor.ToColor(); }
                if (SellPrice2Value > RefPriceValue) { return AppSettings.ColorPriceUp.ToColor(); }
                if (SellPrice2Value < RefPriceValue) { return AppSettings.ColorPriceDown.ToColor(); }
                else { return AppSettings.ColorPriceUnChanged.ToColor(); };
            }
        }
        /// <summary>
        /// Same rule order as ColorBuy1, including the SellPrice1Str check, so a labelled zero ask
        /// shows black instead of white.
        /// </summary>
        public Color ColorSell1
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice1)) { return AppConstants.ColorConstants.ColorBlack; }
                if (SellPrice1.ToUpper().Equals("ATC") || SellPrice1.ToUpper().Equals("ATO") || SellPrice1Str.ToUpper().Equals("ATO") || SellPrice1Str.ToUpper().Equals("ATC")) { return AppConstants.ColorConstants.ColorBlack; }
                if (SellPrice1Value == 0) { return AppConstants.ColorConstants.ColorWhite; }
                if (SellPrice1Value == CeilingPriceValue) { return AppSettings.ColorPriceCeiling.ToColor(); }
                if (SellPrice1Value == RefPriceValue) { return AppSettings.ColorPriceUnChanged.ToColor(); }
                if (SellPrice1Value == FloorPriceValue) { return AppSettings.ColorPriceFloor.ToColor(); }
                if (SellPrice1Value > RefPriceValue) { return AppSettings.ColorPriceUp.ToColor(); }
                if (SellPrice1Value < RefPriceValue) { return AppSettings.ColorPriceDown.ToColor(); }
                else { return AppSettings.ColorPriceUnChanged.ToColor(); };
            }
        }

        /// <summary>
        /// Same rule order as the level colors, comparing the open price with ceiling, reference
        /// and floor.
        /// </summary>
        public Color ColorOpen
        {
            get
            {
                if (string.IsNullOrEmpty(OpenPrice)) { return AppConstants.ColorConstants.ColorBlack; }
                if (OpenPrice.ToUpper().Equals("ATC") || OpenPrice.ToUpper().Equals("ATO")) { return AppConstants.ColorConstants.ColorBlack; }
                if (OpenPriceValue == 0) { return AppConstants.ColorConstants.ColorWhite; }
                if (OpenPriceValue == CeilingPriceValue) { return AppSettings.ColorPriceCeiling.ToColor(); }
                if (OpenPriceValue == RefPriceValue) { return AppSettings.ColorPriceUnChanged.ToColor(); }
                if (OpenPriceValue == FloorPriceValue) { return AppSettings.ColorPriceFloor.ToColor(); }
                if (OpenPriceValue > RefPriceValue) { return AppSettings.ColorPriceUp.ToColor(); }
                if (OpenPriceValue < RefPriceValue) { return AppSettings.ColorPriceDown.ToColor(); }
                else { return AppSettings.ColorPriceUnChanged.ToColor(); };
            }
        }

        /// <summary>
        /// Same rule order, applied to the session high.
        /// </summary>
        public Color ColorHighest
        {
            get
            {
                if (string.IsNullOrEmpty(HighestPrice)) { return AppConstants.ColorConstants.ColorBlack; }
                if (HighestPrice.ToUpper().Equals("ATC") || HighestPrice.ToUpper().Equals("ATO")) { return AppConstants.ColorConstants.ColorBlack; }
                if (HighestPriceValue == 0) { return AppConstants.ColorConstants.ColorWhite; }
                if (HighestPriceValue == CeilingPriceValue) { return AppSettings.ColorPriceCeiling.ToColor(); }
                if (HighestPriceValue == RefPriceValue) { return AppSettings.ColorPriceUnChanged.ToColor(); }
                if (HighestPriceValue == FloorPriceValue) { return AppSettings.ColorPriceFloor.ToColor(); }
                if (HighestPriceValue > RefPriceValue) { return AppSettings.ColorPriceUp.ToColor(); }
                if (HighestPriceValue < RefPriceValue) { return AppSettings.ColorPriceDown.ToColor(); }
                else { return AppSettings.ColorPriceUnChanged.ToColor(); };
            }
        }
        /// <summary>
        /// Same rule order, applied to the session low.
        /// </summary>
        public Color ColorLowest
        {
            get
            {
                if (string.IsNullOrEmpty(LowestPrice)) { return AppConstants.ColorConstants.ColorBlack; }
                if (LowestPrice.ToUpper().Equals("ATC") || LowestPrice.ToUpper().Equals("ATO")) { return AppConstants.ColorConstants.ColorBlack; }
                if (LowestPriceValue == 0) { return AppConstants.ColorConstants.ColorWhite; }
                if (LowestPriceValue == CeilingPriceValue) { return AppSettings.ColorPriceCeiling.ToColor(); }
                if (LowestPriceValue == RefPriceValue) { return AppSettings.ColorPriceUnChanged.ToColor(); }
                if (LowestPriceValue == FloorPriceValue) { return AppSettings.ColorPriceFloor.ToColor(); }
                if (LowestPriceValue > RefPriceValue) { return AppSettings.ColorPriceUp.ToColor(); }
                if (LowestPriceValue < RefPriceValue) { return AppSettings.ColorPriceDown.ToColor(); }
                else { return AppSettings.ColorPriceUnChanged.ToColor(); };
            }
        }
        #endregion

        #region Price Value
        /// <summary>
        /// These values are not cached. Each read parses the current string again, so a color
        /// getter parses its own price and up to three reference prices every time it is evaluated.
        /// </summary>
        public double MatchPriceValue => NumberHelpers.ConvertToDouble(MatchPrice);

        public double CeilingPriceValue => NumberHelpers.ConvertToDouble(Ceiling);

        public double RefPriceValue => NumberHelpers.ConvertToDouble(RefPrice);

        public double FloorPriceValue => NumberHelpers.ConvertToDouble(Floor);

        public double BuyPrice1Value => NumberHelpers.ConvertToDouble(BuyPrice1);

        public double BuyPrice2Value => NumberHelpers.ConvertToDouble(BuyPrice2);

        public double BuyPrice3Value => NumberHelpers.ConvertToDouble(BuyPrice3);

        public double SellPrice1Value => NumberHelpers.ConvertToDouble(SellPrice1);

        public double SellPrice2Value => NumberHelpers.ConvertToDouble(SellPrice2);

        public double SellPrice3Value => NumberHelpers.ConvertToDouble(SellPrice3);

        public double LowestPriceValue => NumberHelpers.ConvertToDouble(LowestPrice);

        public double HighestPriceValue => NumberHelpers.ConvertToDouble(HighestPrice);

        public double ChangePriceValue => NumberHelpers.ConvertToDouble(ChangePrice);

        public double OpenPriceValue => NumberHelpers.ConvertToDouble(OpenPrice);

        /// <summary>
        /// Within this class, only BuyQty1Value and SellQty1Value are read, where they feed
        /// GetPrice1 through the level-1 display strings.
        /// </summary>
        public double BuyQty1Value => NumberHelpers.ConvertToDouble(BuyQtty1);

        public double BuyQty2Value => NumberHelpers.ConvertToDouble(BuyQtty2);

        public double BuyQty3Value => NumberHelpers.ConvertToDouble(BuyQtty3);

        public double SellQty1Value => NumberHelpers.ConvertToDouble(SellQtty1);

        public double SellQty2Value => NumberHelpers.ConvertToDouble(SellQtty2);

        public double SellQty3Value => NumberHelpers.ConvertToDouble(SellQtty3);
        #endregion
    }
}
