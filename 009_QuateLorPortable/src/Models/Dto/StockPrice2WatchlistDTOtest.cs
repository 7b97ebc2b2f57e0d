/*
 * A bindable view-model row for one stock in a watchlist that stores every quote field as the raw
 * string it was assigned and derives everything else on each read. Three derived layers are
 * computed from the stored strings: parsed doubles (...Value), display colours that compare a
 * price against the Ceiling, RefPrice and Floor levels, and display text (...ValueStr) that
 * depends on IsDisplayFull. Setters use Prism's SetProperty and then raise the names of the
 * derived properties that read the changed field, so bound views re-query them. The ...Bg colours
 * are plain stored values that other code assigns.
 */
using Prism.Mvvm;
using System;
using Xamarin.Forms;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.Dto
{
    public partial class StockPrice2WatchlistDTOtest : BindableBase
    {
        /// <summary>
        /// Raw strings exactly as assigned. Nothing parsed is cached: each ...Value getter calls
        /// NumberHelpers.ConvertToDouble again on every read, so derived values cannot drift from
        /// these fields.
        /// </summary>
        private string _matchPrice;
        private string _changePrice;
        private string _buyQtty4;
        private string _buyPrice4;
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
        private string _sellPrice4;
        private string _sellQtty4;
        private string _openPrice;
        private string _highestPrice;
        private string _lowestPrice;
        private string _average;
        private string _room;
        private string _foreignBuyQtty;
        private string _foreignSellQtty;
        private string _matchQty;
        /// <summary>
        /// Backs both IsVisibleChange and its inverse IsVisibleChangePct, so the two flags can
        /// never disagree.
        /// </summary>
        private bool _isVisibleChange;
        private string _upDown;
        /// <summary>
        /// Plain auto-property, so assigning it raises no PropertyChanged. A bound view only shows
        /// the value present when it first read it.
        /// </summary>
        public string StockCode { get; set; }
        /// <summary>
        /// The code letter that ChangeColor and ChangeColor1 switch on. Its setter raises both of
        /// those names, so a change of this one field recolours both bindings.
        /// </summary>
        public string UpDown
        {
            get { return _upDown; }
            set
            {
                // SetProperty returns true only when the new value differs from the stored one.
                // The dependent notifications are therefore skipped when the same string is
                // assigned twice.
                if (SetProperty(ref _upDown, value))
                {
                    RaisePropertyChanged("ChangeColor");
                    RaisePropertyChanged("ChangeColor1");
                }
            }
        }
        /// <summary>
        /// Setting it refreshes MatchPriceValue and MatchPriceValueStr, the two members named as
        /// derived from this string.
        /// </summary>
        public string MatchPrice
        {
            get { return _matchPrice; }
            set
            {
                if (SetProperty(ref _matchPrice, value))
                {
                    RaisePropertyChanged("MatchPriceValue");
                    RaisePropertyChanged("MatchPriceValueStr");
                }
            }
        }
        /// <summary>
        /// ChangePricePct divides this value by RefPriceValue, so a change here must re-announce
        /// the percentage.
        /// </summary>
        public string ChangePrice
        {
            get { return _changePrice; }
            set
            {
                if (SetProperty(ref _changePrice, value))
                {
                    RaisePropertyChanged("ChangePricePct");
                }
            }
        }
        /// <summary>
        /// Percentage of ChangePrice over RefPrice, rounded to two decimals, with "%" appended.
        /// Example: ChangePrice "1.5" and RefPrice "30" give 100*1.5/30 = 5, so "5%". ChangePrice
        /// "0.7" and RefPrice "21" give 3.333..., which rounds to "3.33%".
        /// </summary>
        public string ChangePricePct
        {
            get
            {
                // Guards the division. When RefPrice is empty or parses to zero, the text becomes
                // "" instead of an infinity or NaN string.
                if (RefPriceValue != 0)
                {
                    // Math.Round on a double rounds midpoints to even. ToString() here takes no
                    // culture argument, so the decimal separator follows the current thread
                    // culture, unlike the ...ValueStr members, which use
                    // AppSettings.EnglishCultureInfo.
                    return (Math.Round((100 * ChangePriceValue / RefPriceValue), 2)).ToString() + "%";
                }
                return "";
            }
        }
        /// <summary>
        /// Only TotalQttyValueStr reads this string, so that is the only name its setter
        /// re-announces.
        /// </summary>
        public string TotalQtty
        {
            get
            {
                return _totalQtty;
            }
            set
            {
                if (SetProperty(ref _totalQtty, value))
                {
                    RaisePropertyChanged("TotalQttyValueStr");
                }
            }
        }
        /// <summary>
        /// Plain auto-property with no change notification, like StockCode.
        /// </summary>
        public string CenterNo { get; set; }
        /// <summary>
        /// Ceiling is one of the three comparison levels for every price colour getter. Its setter
        /// announces only the parsed value and the display string.
        /// </summary>
        public string Ceiling
        {
            get { return _ceiling; }
            set
            {
                if (SetProperty(ref _ceiling, value))
                {
                    RaisePropertyChanged("CeilingPriceValue");
                    RaisePropertyChanged("CeilingValueStr");
                }
            }
        }
        /// <summary>
        /// Floor is the lowest comparison level in the colour getters. It is checked after Ceiling
        /// and RefPrice.
        /// </summary>
        public string Floor
        {
            get { return _floor; }
            set
            {
                if (SetProperty(ref _floor, value))
                {
                    RaisePropertyChanged("FloorPriceValue");
                    RaisePropertyChanged("FloorPriceValueStr");
                }
            }
        }
        /// <summary>
        /// RefPrice is the denominator of ChangePricePct and the pivot that splits up from down in
        /// the colour getters. The setter therefore also re-announces ChangePricePct.
        /// </summary>
        public string RefPrice
        {
            get { return _refPrice; }
            set
            {
                if (SetProperty(ref _refPrice, value))
                {
                    RaisePropertyChanged("RefPriceValue");
                    RaisePropertyChanged("RefPriceValueStr");
                    RaisePropertyChanged("ChangePricePct");
                }
            }
        }
        /// <summary>
        /// Each one-line price setter raises three names: the matching Color... getter, the parsed
        /// ...Value and the formatted ...ValueStr. All three read this string.
        /// </summary>
        public string BuyPrice4 { get { return _buyPrice4; } set { if (SetProperty(ref _buyPrice4, value)) { RaisePropertyChanged("ColorBuy4"); RaisePropertyChanged("BuyPrice4Value"); RaisePropertyChanged("BuyPrice4ValueStr"); } } }
        /// <summary>
        /// Quantity setters raise only the parsed value and the display string, because no colour
        /// getter reads a quantity.
        /// </summary>
        public string BuyQtty4 { get { return _buyQtty4; } set { if (SetProperty(ref _buyQtty4, value)) { RaisePropertyChanged("BuyQty4Value"); RaisePropertyChanged("BuyQty4ValueStr"); } } }
        public string BuyPrice3 { get { return _buyPrice3; } set { if (SetProperty(ref _buyPrice3, value)) { RaisePropertyChanged("ColorBuy3"); RaisePropertyChanged("BuyPrice3Value"); RaisePropertyChanged("BuyPrice3ValueStr"); } } }
        public string BuyQtty3 { get { return _buyQtty3; } set { if (SetProperty(ref _buyQtty3, value)) { RaisePropertyChanged("ColorBuy3"); RaisePropertyChanged("BuyQty3Value"); RaisePropertyChanged("BuyQty3ValueStr"); } } }
        public string BuyPrice2 { get { return _buyPrice2; } set { if (SetProperty(ref _buyPrice2, value)) { RaisePropertyChanged("ColorBuy2"); RaisePropertyChanged("BuyPrice2Value"); RaisePropertyChanged("BuyPrice2ValueStr"); } } }
        public string BuyQtty2 { get { return _buyQtty2; } set { if (SetProperty(ref _buyQtty2, value)) { RaisePropertyChanged("BuyQty2Value"); RaisePropertyChanged("BuyQty2ValueStr"); } } }
        public string BuyPrice1 { get { return _buyPrice1; } set { if (SetProperty(ref _buyPrice1, value)) { RaisePropertyChanged("ColorBuy1"); RaisePropertyChanged("BuyPrice1Value"); RaisePropertyChanged("BuyPrice1ValueStr"); } } }
        public string BuyQtty1 { get { return _buyQtty1; } set { if (SetProperty(ref _buyQtty1, value)) { RaisePropertyChanged("BuyQty1Value"); RaisePropertyChanged("BuyQty1ValueStr"); } } }
        /// <summary>
        /// The four sell levels follow the same three-name notification pattern as the buy levels.
        /// </summary>
        public string SellPrice1 { get { return _sellPrice1; } set { if (SetProperty(ref _sellPrice1, value)) { RaisePropertyChanged("ColorSell1"); RaisePropertyChanged("SellPrice1Value"); RaisePropertyChanged("SellPrice1ValueStr"); } } }
        public string SellQtty1 { get { return _sellQtty1; } set { if (SetProperty(ref _sellQtty1, value)) { RaisePropertyChanged("SellQty1Value"); RaisePropertyChanged("SellQty1ValueStr"); } } }
        public string SellPrice2 { get { return _sellPrice2; } set { if (SetProperty(ref _sellPrice2, value)) { RaisePropertyChanged("ColorSell2"); RaisePropertyChanged("SellPrice2Value"); RaisePropertyChanged("SellPrice2ValueStr"); } } }
        public string SellQtty2 { get { return _sellQtty2; } set { if (SetProperty(ref _sellQtty2, value)) { RaisePropertyChanged("SellQty2Value"); RaisePropertyChanged("SellQty2ValueStr"); } } }
        public string SellPrice3 { get { return _sellPrice3; } set { if (SetProperty(ref _sellPrice3, value)) { RaisePropertyChanged("ColorSell3"); RaisePropertyChanged("SellPrice3Value"); RaisePropertyChanged("SellPrice3ValueStr"); } } }
        public string SellQtty3 { get { return _sellQtty3; } set { if (SetProperty(ref _sellQtty3, value)) { RaisePropertyChanged("SellQty3Value"); RaisePropertyChanged("SellQty3ValueStr"); } } }
        public string SellPrice4 { get { return _sellPrice4; } set { if (SetProperty(ref _sellPrice4, value)) { RaisePropertyChanged("ColorSell4"); RaisePropertyChanged("SellPrice4Value"); RaisePropertyChanged("SellPrice4ValueStr"); } } }
        public string SellQtty4 { get { return _sellQtty4; } set { if (SetProperty(ref _sellQtty4, value)) { RaisePropertyChanged("SellQty4Value"); RaisePropertyChanged("SellQty4ValueStr"); } } }
        /// <summary>
        /// Open, highest and lowest prices are coloured and formatted with the same rules as the
        /// order-book levels, so their setters raise the same three kinds of names.
        /// </summary>
        public string OpenPrice { get { return _openPrice; } set { if (SetProperty(ref _openPrice, value)) { RaisePropertyChanged("ColorOpen"); RaisePropertyChanged("OpenPriceValue"); RaisePropertyChanged("OpenPriceValueStr"); } } }
        public string HighestPrice { get { return _highestPrice; } set { if (SetProperty(ref _highestPrice, value)) { RaisePropertyChanged("ColorHighest"); RaisePropertyChanged("HighestPriceValue"); RaisePropertyChanged("HighestPriceValueStr"); } } }
        public string LowestPrice { get { return _lowestPrice; } set { if (SetProperty(ref _lowestPrice, value)) { RaisePropertyChanged("ColorLowest"); RaisePropertyChanged("LowestPriceValue"); RaisePropertyChanged("LowestPriceValueStr"); } } }
        /// <summary>
        /// Only AverageValueStr reads this string. Average has no parsed ...Value member or colour
        /// of its own.
        /// </summary>
        public string Average
        {
            get
            {
                return _average;
            }
            set
            {
                if (SetProperty(ref _average, value))
                {
                    RaisePropertyChanged("AverageValueStr");
                }
            }
        }
        /// <summary>
        /// Room and the foreign quantities raise only their own name, because no derived member
        /// reads them.
        /// </summary>
        public string Room { get { return _room; } set { SetProperty(ref _room, value); } }
        public string ForeignBuyQtty { get { return _foreignBuyQtty; } set { SetProperty(ref _foreignBuyQtty, value); } }
        public string ForeignSellQtty { get { return _foreignSellQtty; } set { SetProperty(ref _foreignSellQtty, value); } }
        /// <summary>
        /// Setting it refreshes its display text and also re-announces ChangeColor, so the change
        /// colour binding is re-read on each new match quantity even when UpDown is unchanged.
        /// </summary>
        public string MatchQty
        {
            get
            {
                return _matchQty;
            }
            set
            {
                if (SetProperty(ref _matchQty, value))
                {
                    RaisePropertyChanged("MatchQtyValueStr");
                    RaisePropertyChanged("ChangeColor");
                }
            }
        }
        /// <summary>
        /// Read-only inverse of IsVisibleChange. It has no setter and no backing field of its own;
        /// it is notified by IsVisibleChange's setter.
        /// </summary>
        public bool IsVisibleChangePct
        {
            get
            {
                return !_isVisibleChange;
            }
        }
        /// <summary>
        /// Lets a view show either the change value or the change percentage by binding one element
        /// to each flag. Flipping this raises both names.
        /// </summary>
        public bool IsVisibleChange { get { return _isVisibleChange; } set { if (SetProperty(ref _isVisibleChange, value)) { RaisePropertyChanged("IsVisibleChangePct"); } } }
        /// <summary>
        /// Maps the UpDown code letter to the watchlist palette: "c" ceiling, "u" up, "r"
        /// reference, "d" down, "f" floor.
        /// </summary>
        public Color ChangeColor
        {
            get
            {
                // The switch compares strings exactly, so "U" or " u" fall to the default branch.
                // A null UpDown also lands in default.
                switch (UpDown)
                {
                    case "c":
                        return AppSettings.ColorWatchlistCeil;

                    case "u":
                        return AppSettings.ColorWatchlistUp;

                    case "r":
                        return AppSettings.ColorWatchlistRef;

                    case "d":
                        return AppSettings.ColorWatchlistDown;

                    case "f":
                        return AppSettings.ColorWatchlistFloor;

                    // Any unrecognised or missing code is shown in the reference colour, the same
                    // as "r".
                    default:
                        return AppSettings.ColorWatchlistRef;
                }
            }
        }
        /// <summary>
        /// The ...Bg colours hold no logic of their own: other code assigns them, and SetProperty
        /// notifies bound views when a new colour differs from the current one.
        /// </summary>
        public Color ChangeColorBg
        {
            get
            {
                return _changeColorBg;
            }
            set
            {
                SetProperty(ref _changeColorBg, value);
            }
        }
        public Color ColorStockCodeBg
        {
            get
            {
                return _colorStockCodeBg;
            }
            set
            {
                SetProperty(ref _colorStockCodeBg, value);
            }
        }
        public Color ColorMatchQtyBg
        {
            get
            {
                return _colorMatchQtyBg;
            }
            set
            {
                SetProperty(ref _colorMatchQtyBg, value);
            }
        }
        public Color ColorTotalQttyBg
        {
            get
            {
                return _colorTotalQttyBg;
            }
            set
            {
                SetProperty(ref _colorTotalQttyBg, value);
            }
        }
        /// <summary>
        /// Second colour keyed on UpDown: only the "d" code yields white; every other code,
        /// including unknown and null, yields the watchlist background colour.
        /// </summary>
        public Color ChangeColor1
        {
            get
            {
                switch (UpDown)
                {
                    case "c":
                    case "u":
                    case "r":
                    case "f":
                        return AppSettings.ColorWatchlistBg;

                    case "d":
                        return AppSettings.ColorWhite;

                    default:
                        return AppSettings.ColorWatchlistBg;
                }
            }
        }
        /// <summary>
        /// Colour for the fourth buy price, decided in a fixed order: empty → background colour; an
        /// order-type marker or zero → white; otherwise compared with the levels. Example with
        /// RefPrice "20", Ceiling "21.4", Floor "18.6": "21.4" → ceiling, "20" → reference, "18.6"
        /// → floor, "20.5" → up, "19.2" → down.
        /// </summary>
        public Color ColorBuy4
        {
            get
            {
                // An unset level is painted in the background colour, so an empty cell blends into
                // the row.
                if (string.IsNullOrEmpty(BuyPrice4))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                // A text marker stands in place of a numeric price. It is caught before parsing,
                // so the numeric comparisons below never see it.
                if (BuyPrice4.ToUpper().Equals("ATC") || BuyPrice4.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                // A price that parses to zero is treated as no price and shown in white rather
                // than compared with the levels.
                if (BuyPrice4Value == 0)
                {
                    return AppSettings.ColorWhite;
                }
                // Exact equality on parsed doubles. Ceiling is tested before RefPrice and Floor,
                // so if two levels parse to the same number, the earlier test wins.
                if (BuyPrice4Value == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (BuyPrice4Value == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (BuyPrice4Value == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                // Only prices that match none of the three levels reach these checks, which split
                // them into up and down around RefPriceValue.
                if (BuyPrice4Value > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (BuyPrice4Value < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Background colour for the fourth buy level, assigned by other code. ColorBuy4 above
        /// supplies the matching foreground.
        /// </summary>
        public Color ColorBuyBg4
        {
            get
            {
                return _colorBuyBg4;
            }
            set
            {
                SetProperty(ref _colorBuyBg4, value);
            }
        }
        /// <summary>
        /// Same decision order as ColorBuy4, applied to BuyPrice3 and its parsed value.
        /// </summary>
        public Color ColorBuy3
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice3))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (BuyPrice3.ToUpper().Equals("ATC") || BuyPrice3.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (BuyPrice3Value == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (BuyPrice3Value == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (BuyPrice3Value == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (BuyPrice3Value == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (BuyPrice3Value > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (BuyPrice3Value < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored background for the third buy level. It has no derivation here.
        /// </summary>
        public Color ColorBuyBg3
        {
            get
            {
                return _colorBuyBg3;
            }
            set
            {
                SetProperty(ref _colorBuyBg3, value);
            }
        }
        /// <summary>
        /// Same decision order as ColorBuy4, applied to the second buy level.
        /// </summary>
        public Color ColorBuy2
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice2))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (BuyPrice2.ToUpper().Equals("ATC") || BuyPrice2.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (BuyPrice2Value == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (BuyPrice2Value == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (BuyPrice2Value == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (BuyPrice2Value == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (BuyPrice2Value > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (BuyPrice2Value < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored background for the second buy level.
        /// </summary>
        public Color ColorBuyBg2
        {
            get
            {
                return _colorBuyBg2;
            }
            set
            {
                SetProperty(ref _colorBuyBg2, value);
            }
        }
        /// <summary>
        /// Same decision order as ColorBuy4, applied to the first buy level.
        /// </summary>
        public Color ColorBuy1
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice1))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (BuyPrice1.ToUpper().Equals("ATC") || BuyPrice1.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (BuyPrice1Value == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (BuyPrice1Value == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (BuyPrice1Value == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (BuyPrice1Value == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (BuyPrice1Value > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (BuyPrice1Value < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored background for the first buy level.
        /// </summary>
        public Color ColorBuyBg1
        {
            get
            {
                return _colorBuyBg1;
            }
            set
            {
                SetProperty(ref _colorBuyBg1, value);
            }
        }
        /// <summary>
        /// Sell levels use the identical rule set as buy levels. Side does not change the colour,
        /// only the price relative to Ceiling, RefPrice and Floor does.
        /// </summary>
        public Color ColorSell4
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice4))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (SellPrice4.ToUpper().Equals("ATC") || SellPrice4.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (SellPrice4Value == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (SellPrice4Value == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (SellPrice4Value == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (SellPrice4Value == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (SellPrice4Value > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (SellPrice4Value < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored background for the fourth sell level.
        /// </summary>
        public Color ColorSellBg4
        {
            get
            {
                return _colorSellBg4;
            }
            set
            {
                SetProperty(ref _colorSellBg4, value);
            }
        }
        /// <summary>
        /// Same decision order as ColorBuy4, applied to SellPrice3.
        /// </summary>
        public Color ColorSell3
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice3))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (SellPrice3.ToUpper().Equals("ATC") || SellPrice3.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (SellPrice3Value == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (SellPrice3Value == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (SellPrice3Value == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (SellPrice3Value == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (SellPrice3Value > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (SellPrice3Value < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored background for the third sell level.
        /// </summary>
        public Color ColorSellBg3
        {
            get
            {
                return _colorSellBg3;
            }
            set
            {
                SetProperty(ref _colorSellBg3, value);
            }
        }
        /// <summary>
        /// Same decision order as ColorBuy4, applied to SellPrice2.
        /// </summary>
        public Color ColorSell2
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice2))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (SellPrice2.ToUpper().Equals("ATC") || SellPrice2.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (SellPrice2Value == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (SellPrice2Value == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (SellPrice2Value == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (SellPrice2Value == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (SellPrice2Value > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (SellPrice2Value < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored background for the second sell level.
        /// </summary>
        public Color ColorSellBg2
        {
            get
            {
                return _colorSellBg2;
            }
            set
            {
                SetProperty(ref _colorSellBg2, value);
            }
        }
        /// <summary>
        /// Same decision order as ColorBuy4, applied to SellPrice1.
        /// </summary>
        public Color ColorSell1
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice1))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (SellPrice1.ToUpper().Equals("ATC") || SellPrice1.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (SellPrice1Value == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (SellPrice1Value == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (SellPrice1Value == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (SellPrice1Value == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (SellPrice1Value > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (SellPrice1Value < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored background for the first sell level.
        /// </summary>
        public Color ColorSellBg1
        {
            get
            {
                return _colorSellBg1;
            }
            set
            {
                SetProperty(ref _colorSellBg1, value);
            }
        }
        /// <summary>
        /// Opening price coloured with the same ordered checks, so an open at RefPrice shows the
        /// reference colour and an open above it shows the up colour.
        /// </summary>
        public Color ColorOpen
        {
            get
            {
                if (string.IsNullOrEmpty(OpenPrice))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (OpenPrice.ToUpper().Equals("ATC") || OpenPrice.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (OpenPriceValue == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (OpenPriceValue == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (OpenPriceValue == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (OpenPriceValue == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (OpenPriceValue > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (OpenPriceValue < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored background for the open price cell.
        /// </summary>
        public Color ColorOpenBg
        {
            get
            {
                return _colorOpenBg;
            }
            set
            {
                SetProperty(ref _colorOpenBg, value);
            }
        }
        /// <summary>
        /// Session high coloured with the same ordered checks. A high equal to Ceiling shows the
        /// ceiling colour, not the up colour, because equality is tested first.
        /// </summary>
        public Color ColorHighest
        {
            get
            {
                if (string.IsNullOrEmpty(HighestPrice))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (HighestPrice.ToUpper().Equals("ATC") || HighestPrice.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (HighestPriceValue == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (HighestPriceValue == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (HighestPriceValue == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (HighestPriceValue == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (HighestPriceValue > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (HighestPriceValue < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored background for the session high cell.
        /// </summary>
        public Color ColorHighestBg
        {
            get
            {
                return _colorHighestBg;
            }
            set
            {
                SetProperty(ref _colorHighestBg, value);
            }
        }
        /// <summary>
        /// Session low coloured with the same ordered checks. A low equal to Floor shows the floor
        /// colour even though it is also below RefPrice.
        /// </summary>
        public Color ColorLowest
        {
            get
            {
                if (string.IsNullOrEmpty(LowestPrice))
                {
                    return AppSettings.ColorWatchlistBg;
                }
                if (LowestPrice.ToUpper().Equals("ATC") || LowestPrice.Equals("ATO"))
                {
                    return AppSettings.ColorWhite;
                }
                if (LowestPriceValue == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (LowestPriceValue == CeilingPriceValue)
                {
                    return AppSettings.ColorWatchlistCeil;
                }
                if (LowestPriceValue == RefPriceValue)
                {
                    return AppSettings.ColorWatchlistRef;
                }
                if (LowestPriceValue == FloorPriceValue)
                {
                    return AppSettings.ColorWatchlistFloor;
                }
                if (LowestPriceValue > RefPriceValue)
                {
                    return AppSettings.ColorWatchlistUp;
                }
                if (LowestPriceValue < RefPriceValue)
                {
                    return AppSettings.ColorWatchlistDown;
                }
                return AppSettings.ColorWatchlistRef;
            }
        }
        /// <summary>
        /// Stored backgrounds for the average, room and foreign-buy cells. No getter in this class
        /// derives them.
        /// </summary>
        public Color ColorAverageBg
        {
            get
            {
                return _colorAverageBg;
            }
            set
            {
                SetProperty(ref _colorAverageBg, value);
            }
        }
        public Color ColorRoomBg
        {
            get
            {
                return _colorRoomBg;
            }
            set
            {
                SetProperty(ref _colorRoomBg, value);
            }
        }
        public Color ColorForeignBuyQttyBg
        {
            get
            {
                return _colorForeignBuyQttyBg;
            }
            set
            {
                SetProperty(ref _colorForeignBuyQttyBg, value);
            }
        }
        /// <summary>
        /// Parsed on every read through NumberHelpers.ConvertToDouble. Nothing is cached, so the
        /// value always reflects the current MatchPrice string.
        /// </summary>
        public double MatchPriceValue
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(MatchPrice); }
        }
        /// <summary>
        /// The comparison target the colour getters test first. The caller also multiplies it by
        /// 1000 in CeilingValueStr.
        /// </summary>
        public double CeilingPriceValue
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(Ceiling); }
        }
        /// <summary>
        /// Shared by ChangePricePct as the divisor and by every colour getter as the up/down pivot,
        /// so its parse result drives several bindings at once.
        /// </summary>
        public double RefPriceValue
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(RefPrice); }
        }
        /// <summary>
        /// Lowest comparison level in the colour getters and the source of FloorPriceValueStr.
        /// </summary>
        public double FloorPriceValue
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(Floor); }
        }
        /// <summary>
        /// Parsed order-book prices. They feed both the colour getters and the ...ValueStr
        /// formatters, and are recomputed from the strings on each access.
        /// </summary>
        public double BuyPrice1Value { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(BuyPrice1); } }
        public double BuyPrice2Value { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(BuyPrice2); } }
        public double BuyPrice3Value { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(BuyPrice3); } }
        public double BuyPrice4Value { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(BuyPrice4); } }
        public double SellPrice1Value { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(SellPrice1); } }
        public double SellPrice2Value { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(SellPrice2); } }
        public double SellPrice3Value { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(SellPrice3); } }
        public double SellPrice4Value { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(SellPrice4); } }
        public double LowestPriceValue { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(LowestPrice); } }
        public double HighestPriceValue { get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(HighestPrice); } }
        /// <summary>
        /// Numerator of ChangePricePct. It has no display string of its own.
        /// </summary>
        public double ChangePriceValue
        {
            get
            {
                return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(ChangePrice);
            }
        }
        /// <summary>
        /// Used by ColorOpen and OpenPriceValueStr.
        /// </summary>
        public double OpenPriceValue
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(OpenPrice); }
        }
        /// <summary>
        /// Parsed quantities. Each is used only as a zero check and as the number divided by 10 in
        /// its ...ValueStr.
        /// </summary>
        public double BuyQty1Value
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(BuyQtty1); }
        }
        public double BuyQty2Value
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(BuyQtty2); }
        }
        public double BuyQty3Value
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(BuyQtty3); }
        }
        public double BuyQty4Value
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(BuyQtty4); }
        }
        public double SellQty1Value
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(SellQtty1); }
        }
        public double SellQty2Value
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(SellQtty2); }
        }
        public double SellQty3Value
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(SellQtty3); }
        }
        public double SellQty4Value
        {
            get { return QuateLor.Portable.Helpers.NumberHelpers.ConvertToDouble(SellQtty4); }
        }
        /// <summary>
        /// Selects between the compact raw text and the expanded formatted text in every
        /// ...ValueStr getter.
        /// </summary>
        private bool _isDisplayFull;
        /// <summary>
        /// Changing it raises only its own notification. The ...ValueStr getters read it the next
        /// time they are evaluated.
        /// </summary>
        public bool IsDisplayFull
        {
            get { return _isDisplayFull; }
            set { SetProperty(ref _isDisplayFull, value); }
        }
        /// <summary>
        /// Empty when the ceiling parses to zero. Otherwise it returns the raw string in compact
        /// mode, or the value times 1000 formatted N0 in full mode. Example: Ceiling "21.4" gives
        /// "21.4" compact and 21400 → "21,400" full, where that culture groups with commas.
        /// </summary>
        public string CeilingValueStr
        {
            get
            {
                if (CeilingPriceValue != 0)
                {
                    // N0 prints grouped digits with no decimals, so any fraction left after the
                    // multiplication is rounded away in the text.
                    return !IsDisplayFull ? Ceiling : (CeilingPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Same compact/full rule as CeilingValueStr, applied to Floor. "18.6" becomes "18,600" in
        /// full mode.
        /// </summary>
        public string FloorPriceValueStr
        {
            get
            {
                if (FloorPriceValue != 0)
                {
                    return !IsDisplayFull ? Floor : (FloorPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        public string MatchPriceValueStr
        {
            get
            {
                return "acb" + Environment.NewLine + "2123";
            }
        }
        /// <summary>
        /// Quantities use the opposite scaling to prices. Full mode shows the raw string, and
        /// compact mode divides by 10. Example: MatchQty "12340" gives "12340" full and 1234 →
        /// "1,234" compact.
        /// </summary>
        public string MatchQtyValueStr
        {
            get
            {
                // A quantity that parses to zero displays as "", so empty and zero cells look the
                // same.
                if (NumberHelpers.ConvertToDouble(MatchQty) != 0)
                {
                    return IsDisplayFull ? MatchQty : (NumberHelpers.ConvertToDouble(MatchQty) / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Same rule as MatchQtyValueStr: full mode shows TotalQtty as assigned, and compact mode
        /// shows the parsed number divided by 10, grouped.
        /// </summary>
        public string TotalQttyValueStr
        {
            get
            {
                if (NumberHelpers.ConvertToDouble(TotalQtty) != 0)
                {
                    return IsDisplayFull ? TotalQtty : (NumberHelpers.ConvertToDouble(TotalQtty) / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Same compact/full price rule as CeilingValueStr. RefPrice "20" gives "20" compact and
        /// "20,000" full.
        /// </summary>
        public string RefPriceValueStr
        {
            get
            {
                if (RefPriceValue != 0)
                {
                    return !IsDisplayFull ? RefPrice : (RefPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Text for the first buy price, checked in order: empty → ""; marker → shown unchanged;
        /// non-zero → raw or ×1000; zero → "". Example: "25.5" gives "25.5" compact and "25,500"
        /// full.
        /// </summary>
        public string BuyPrice1ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice1))
                {
                    return "";
                }
                // The marker is returned verbatim because it has no numeric value to scale.
                if (BuyPrice1.ToUpper().Equals("ATC") || BuyPrice1.Equals("ATO"))
                {
                    return BuyPrice1;
                }
                // Parsed zero falls through to "", so a zero price never prints as "0".
                if (BuyPrice1Value != 0)
                {
                    return !IsDisplayFull ? BuyPrice1 : (BuyPrice1Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Same checks and scaling as BuyPrice1ValueStr, applied to the second buy level.
        /// </summary>
        public string BuyPrice2ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice2))
                {
                    return "";
                }
                if (BuyPrice2.ToUpper().Equals("ATC") || BuyPrice2.Equals("ATO"))
                {
                    return BuyPrice2;
                }
                if (BuyPrice2Value != 0)
                {
                    return !IsDisplayFull ? BuyPrice2 : (BuyPrice2Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Same checks and scaling as BuyPrice1ValueStr, applied to the third buy level.
        /// </summary>
        public string BuyPrice3ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice3))
                {
                    return "";
                }
                if (BuyPrice3.ToUpper().Equals("ATC") || BuyPrice3.Equals("ATO"))
                {
                    return BuyPrice3;
                }
                if (BuyPrice3Value != 0)
                {
                    return !IsDisplayFull ? BuyPrice3 : (BuyPrice3Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Same checks and scaling as BuyPrice1ValueStr, applied to the fourth buy level.
        /// </summary>
        public string BuyPrice4ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice4))
                {
                    return "";
                }
                if (BuyPrice4.ToUpper().Equals("ATC") || BuyPrice4.Equals("ATO"))
                {
                    return BuyPrice4;
                }
                if (BuyPrice4Value != 0)
                {
                    return !IsDisplayFull ? BuyPrice4 : (BuyPrice4Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Sell prices are formatted exactly like buy prices: raw in compact mode, ×1000 with N0
        /// grouping in full mode.
        /// </summary>
        public string SellPrice1ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice1))
                {
                    return "";
                }
                if (SellPrice1.ToUpper().Equals("ATC") || SellPrice1.Equals("ATO"))
                {
                    return SellPrice1;
                }
                if (SellPrice1Value != 0)
                {
                    return !IsDisplayFull ? SellPrice1 : (SellPrice1Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Same rule as SellPrice1ValueStr for the second sell level.
        /// </summary>
        public string SellPrice2ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice2))
                {
                    return "";
                }
                if (SellPrice2.ToUpper().Equals("ATC") || SellPrice2.Equals("ATO"))
                {
                    return SellPrice2;
                }
                if (SellPrice2Value != 0)
                {
                    return !IsDisplayFull ? SellPrice2 : (SellPrice2Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Same rule as SellPrice1ValueStr for the third sell level.
        /// </summary>
        public string SellPrice3ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice3))
                {
                    return "";
                }
                if (SellPrice3.ToUpper().Equals("ATC") || SellPrice3.Equals("ATO"))
                {
                    return SellPrice3;
                }
                if (SellPrice3Value != 0)
                {
                    return !IsDisplayFull ? SellPrice3 : (SellPrice3Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Same rule as SellPrice1ValueStr for the fourth sell level.
        /// </summary>
        public string SellPrice4ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice4))
                {
                    return "";
                }
                if (SellPrice4.ToUpper().Equals("ATC") || SellPrice4.Equals("ATO"))
                {
                    return SellPrice4;
                }
                if (SellPrice4Value != 0)
                {
                    return !IsDisplayFull ? SellPrice4 : (SellPrice4Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Session low text: empty and zero become "", a marker passes through unchanged, and other
        /// values are raw or ×1000.
        /// </summary>
        public string LowestPriceValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(LowestPrice))
                {
                    return "";
                }
                if (LowestPrice.ToUpper().Equals("ATC") || LowestPrice.Equals("ATO"))
                {
                    return LowestPrice;
                }
                if (LowestPriceValue != 0)
                {
                    return !IsDisplayFull ? LowestPrice : (LowestPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Session high text, built with the same four-step order as LowestPriceValueStr.
        /// </summary>
        public string HighestPriceValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(HighestPrice))
                {
                    return "";
                }
                if (HighestPrice.ToUpper().Equals("ATC") || HighestPrice.Equals("ATO"))
                {
                    return HighestPrice;
                }
                if (HighestPriceValue != 0)
                {
                    return !IsDisplayFull ? HighestPrice : (HighestPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Opening price text, built with the same four-step order, so an empty OpenPrice before
        /// the open shows as "".
        /// </summary>
        public string OpenPriceValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(OpenPrice))
                {
                    return "";
                }
                if (OpenPrice.ToUpper().Equals("ATC") || OpenPrice.Equals("ATO"))
                {
                    return OpenPrice;
                }
                if (OpenPriceValue != 0)
                {
                    return !IsDisplayFull ? OpenPrice : (OpenPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }
                return "";
            }
        }
        /// <summary>
        /// Average is scaled like a quantity, not like a price. In compact mode it is divided by 10
        /// and grouped; in full mode it shows Average as assigned. Example: "2567" gives "257"
        /// compact, since N0 rounds the 256.7 result to whole units.
        /// </summary>
        public string AverageValueStr
        {
            get
            {
                if (NumberHelpers.ConvertToDouble(Average) != 0)
                {
                    return !IsDisplayFull ? (NumberHelpers.ConvertToDouble(Average) / 10).ToString("N0", AppSettings.EnglishCultureInfo) : Average;
                }
                return "";
            }
        }
        /// <summary>
        /// Compact mode divides the parsed quantity by 10 and groups the digits; full mode shows
        /// BuyQtty1 as assigned. Example: "12340" gives "1,234" compact and "12340" full. Zero
        /// gives "".
        /// </summary>
        public string BuyQty1ValueStr
        {
            get
            {
                if (BuyQty1Value != 0)
                {
                    return !IsDisplayFull ? (BuyQty1Value / 10).ToString("N0", AppSettings.EnglishCultureInfo) : BuyQtty1;
                }
                return "";
            }
        }
        /// <summary>
        /// Same divide-by-10 compact rule as BuyQty1ValueStr, applied to BuyQtty2.
        /// </summary>
        public string BuyQty2ValueStr
        {
            get
            {
                if (BuyQty2Value != 0)
                {
                    return !IsDisplayFull ? (BuyQty2Value / 10).ToString("N0", AppSettings.EnglishCultureInfo) : BuyQtty2;
                }
                return "";
            }
        }
        /// <summary>
        /// Same divide-by-10 compact rule as BuyQty1ValueStr, applied to BuyQtty3.
        /// </summary>
        public string BuyQty3ValueStr
        {
            get
            {
                if (BuyQty3Value != 0)
                {
                    return !IsDisplayFull ? (BuyQty3Value / 10).ToString("N0", AppSettings.EnglishCultureInfo) : BuyQtty3;
                }
                return "";
            }
        }
        /// <summary>
        /// Same divide-by-10 compact rule as BuyQty1ValueStr, applied to BuyQtty4.
        /// </summary>
        public string BuyQty4ValueStr
        {
            get
            {
                if (BuyQty4Value != 0)
                {
                    return !IsDisplayFull ? (BuyQty4Value / 10).ToString("N0", AppSettings.EnglishCultureInfo) : BuyQtty4;
                }
                return "";
            }
        }
        /// <summary>
        /// Sell quantities use the same rule as buy quantities: compact divides by 10, and full
        /// shows SellQtty1 unchanged.
        /// </summary>
        public string SellQty1ValueStr
        {
            get
            {
                if (SellQty1Value != 0)
                {
                    return !IsDisplayFull ? (SellQty1Value / 10).ToString("N0", AppSettings.EnglishCultureInfo) : SellQtty1;
                }
                return "";
            }
        }
        /// <summary>
        /// Same rule as SellQty1ValueStr, applied to SellQtty2.
        /// </summary>
        public string SellQty2ValueStr
        {
            get
            {
                if (SellQty2Value != 0)
                {
                    return !IsDisplayFull ? (SellQty2Value / 10).ToString("N0", AppSettings.EnglishCultureInfo) : SellQtty2;
                }
                return "";
            }
        }
        /// <summary>
        /// Same rule as SellQty1ValueStr, applied to SellQtty3.
        /// </summary>
        public string SellQty3ValueStr
        {
            get
            {
                if (SellQty3Value != 0)
                {
                    return !IsDisplayFull ? (SellQty3Value / 10).ToString("N0", AppSettings.EnglishCultureInfo) : SellQtty3;
                }
                return "";
            }
        }
        /// <summary>
        /// Same rule as SellQty1ValueStr, applied to SellQtty4. A value that parses to zero
        /// displays as "".
        /// </summary>
        public string SellQty4ValueStr
        {
            get
            {
                if (SellQty4Value != 0)
                {
                    return !IsDisplayFull ? (SellQty4Value / 10).ToString("N0", AppSettings.EnglishCultureInfo) : SellQtty4;
                }
                return "";
            }
        }
    }
}
