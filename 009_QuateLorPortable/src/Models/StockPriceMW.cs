/*
 * Holds one stock's live quote as a Prism BindableBase that views bind to: prices and volumes
 * arrive as strings, and each setter raises change events for every computed property derived from
 * it. Computed members parse the strings to doubles, then format them either in full (prices
 * scaled by 1000, volumes grouped) or in compact form. They also choose colors by comparing a
 * price with the ceiling, reference and floor prices, and pack value, color and a flash flag into
 * underscore-joined column strings. Most setters turn a flag on and start a one-shot Device timer
 * of `time` milliseconds that turns it off again, which marks the changed cell for that moment.
 */
using System;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.Resources;
using Newtonsoft.Json;
using Prism.Mvvm;
using Xamarin.Forms;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// Bindable row model for one stock code, with three buy levels and three sell levels plus a
    /// fourth on each side, and also match, change, open, high, low, average, room and foreign
    /// volumes.
    /// </summary>
    public class StockPriceMW : BindableBase
    {
        /// <summary>
        /// Raw quote values kept exactly as received; every numeric and formatted property is
        /// computed from these on each read, not cached.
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
        /// Flash flags: a setter turns one on when its value changes, and a timer turns it off
        /// after `time` ms; the column strings encode it as 0 while on and 1 while off.
        /// </summary>
        private bool isForeignBuy;
        private bool isHighest;
        private bool isOpen1;
        private bool isTotalVol1;
        private bool isSell3;
        private bool isSell2;
        private bool isSell1;
        private bool isChange1;
        private bool isMatched1;
        private bool isBuy1;
        private bool isBuy2;
        private bool isBuy3;
        /// <summary>
        /// Delay in milliseconds before a flash flag is cleared; every Device.StartTimer call in
        /// this class reads it.
        /// </summary>
        double time = 400;
        /// <summary>
        /// Shared by the foreign buy and foreign sell setters, since both figures appear in the one
        /// ForeignBuyColumnStr.
        /// </summary>
        public bool IsForeignBuy
        {
            get => isForeignBuy;
            set { SetProperty(ref isForeignBuy, value); }
        }

        /// <summary>
        /// Shared by the HighestPrice and LowestPrice setters, because HighestPriceColumnStr shows
        /// both prices.
        /// </summary>
        public bool IsHighest
        {
            get => isHighest;
            set { SetProperty(ref isHighest, value); }
        }

        public bool IsOpen1
        {
            get => isOpen1;
            set { SetProperty(ref isOpen1, value); }
        }

        public bool IsTotalVol1
        {
            get => isTotalVol1;
            set { SetProperty(ref isTotalVol1, value); }
        }

        public bool IsSell3
        {
            get => isSell3;
            set { SetProperty(ref isSell3, value); }
        }

        public bool IsSell2
        {
            get => isSell2;
            set { SetProperty(ref isSell2, value); }
        }

        public bool IsSell1
        {
            get => isSell1;
            set { SetProperty(ref isSell1, value); }
        }

        public bool IsChange1
        {
            get => isChange1;
            set { SetProperty(ref isChange1, value); }
        }

        public bool IsMatched1
        {
            get => isMatched1;
            set { SetProperty(ref isMatched1, value); }
        }

        public bool IsBuy1
        {
            get => isBuy1;
            set { SetProperty(ref isBuy1, value); }
        }

        public bool IsBuy2
        {
            get => isBuy2;
            set { SetProperty(ref isBuy2, value); }
        }

        public bool IsBuy3
        {
            get => isBuy3;
            set { SetProperty(ref isBuy3, value); }
        }

        /// <summary>
        /// Starts MatchPrice and ChangePrice at "0" through their setters, so the row begins with a
        /// match and change flash and with the Home copies already filled.
        /// </summary>
        public StockPriceMW(string stockcode)
        {
            StockCode = stockcode;
            MatchPrice = "0";
            ChangePrice = "0";
        }

        /// <summary>
        /// Does the same as the one-argument constructor and also records the market session state
        /// used to label zero-priced level-1 orders.
        /// </summary>
        public StockPriceMW(string stockcode, StatusMarket StatusMarket)
        {
            StockCode = stockcode;
            MatchPrice = "0";
            ChangePrice = "0";
            // Writes the backing field directly, so no BuyPrice1/SellPrice1 notifications are
            // raised here; they have no listeners yet at construction time.
            stastusMarket = StatusMarket;
        }

        /// <summary>
        /// Leaves every field at its default, so MatchPrice, ChangePrice and StockCode stay null
        /// until set.
        /// </summary>
        public StockPriceMW()
        { }
        string righExercName;
        /// <summary>
        /// When this is set, IsRightInfo is raised too, because IsRightInfo is computed from this
        /// value.
        /// </summary>
        public string RighExercName
        {
            get => righExercName;
            set
            {
                SetProperty(ref righExercName, value);
                RaisePropertyChanged("IsRightInfo");
            }
        }

        public bool IsCheckRight { get; set; }

        public bool IsCheckAvailable { get; set; }

        StatusMarket stastusMarket;
        /// <summary>
        /// Market session state that GetPrice1 and GetPrice1Order read when the level-1 price is
        /// zero but volume is waiting.
        /// </summary>
        public StatusMarket StastusMarket
        {
            get => stastusMarket;
            set
            {
                // Raises events only when the state really changes; it refreshes every level-1 buy
                // and sell string and color-free view, because each of them goes through GetPrice1
                // or GetPrice1Order and so can switch between a number and "ATO"/"ATC".
                if (SetProperty(ref stastusMarket, value))
                {
                    RaisePropertyChanged("BuyPrice1");
                    RaisePropertyChanged("BuyPrice1Str");
                    RaisePropertyChanged("BuyPrice1Detail");
                    RaisePropertyChanged("BuyPrice1Order");
                    RaisePropertyChanged("BuyPrice1Value");
                    RaisePropertyChanged("BuyPrice1ValueStr");
                    RaisePropertyChanged("BuyPrice1ColumnStr");
                    RaisePropertyChanged("SellPrice1");
                    RaisePropertyChanged("SellPrice1Str");
                    RaisePropertyChanged("SellPrice1Detail");
                    RaisePropertyChanged("SellPrice1Order");
                    RaisePropertyChanged("SellPrice1Value");
                    RaisePropertyChanged("SellPrice1ValueStr");
                    RaisePropertyChanged("SellPrice1ColumnStr");
                }
            }
        }

        /// <summary>
        /// True for any non-null name, including an empty string.
        /// </summary>
        public bool IsRightInfo => RighExercName != null;

        public System.Collections.Generic.Dictionary<string, RightExerciseInfoModel> RightExerciseData { get; set; }

        bool isDisplayFull;
        /// <summary>
        /// Chooses between full formatting (prices times 1000, complete volumes) and compact
        /// formatting (raw price text, volumes shortened by VolumesReduction).
        /// </summary>
        public bool IsDisplayFull
        {
            get => isDisplayFull;
            set
            {
                // On a real change, raises the column strings that the grid binds to; each of them
                // rebuilds its text from the ValueStr getters, which read IsDisplayFull.
                if (SetProperty(ref isDisplayFull, value))
                {
                    RaisePropertyChanged("RefPriceValueStr");
                    RaisePropertyChanged("PriceCeilingFloorColumnStr");
                    RaisePropertyChanged("BuyPrice3ColumnStr");
                    RaisePropertyChanged("BuyPrice2ColumnStr");
                    RaisePropertyChanged("BuyPrice1ColumnStr");
                    RaisePropertyChanged("MatchPriceColumnStr");
                    RaisePropertyChanged("ChangePriceColumnStr");
                    RaisePropertyChanged("SellPrice1ColumnStr");
                    RaisePropertyChanged("SellPrice2ColumnStr");
                    RaisePropertyChanged("SellPrice3ColumnStr");
                    RaisePropertyChanged("TotalQttyColumnStr");
                    RaisePropertyChanged("OpenPriceColumnStr");
                    RaisePropertyChanged("HighestPriceColumnStr");
                    RaisePropertyChanged("ForeignBuyColumnStr");
                }
            }
        }

        string matchPriceHome;
        /// <summary>
        /// Home-screen copy of the match price; the MatchPrice setter fills it, and it can also be
        /// set on its own.
        /// </summary>
        public string MatchPriceHome
        {
            get => matchPriceHome;
            set
            {
                SetProperty(ref matchPriceHome, value);
            }
        }

        string changePriceHome;
        public string ChangePriceHome
        {
            get => changePriceHome;
            set
            {
                SetProperty(ref changePriceHome, value);
            }
        }

        /// <summary>
        /// Always in full form with thousands separators, whatever IsDisplayFull says; for example,
        /// "1234567" becomes "1,234,567".
        /// </summary>
        public string TotalQttyHome => TotalQtty.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo);

        string changePricePctHome;
        public string ChangePricePctHome
        {
            get => changePricePctHome;
            set
            {
                SetProperty(ref changePricePctHome, value);
            }
        }

        /// <summary>
        /// Numeric views of the raw strings through the ConvertToDouble helper; the Str getters and
        /// color ladders below compare these values, and a value of 0 means no price.
        /// </summary>
        public double MatchPriceValue => MatchPrice.ConvertToDouble();

        public double CeilingPriceValue => Ceiling.ConvertToDouble();

        public double RefPriceValue => RefPrice.ConvertToDouble();

        public double FloorPriceValue => Floor.ConvertToDouble();

        public double BuyPrice1Value => BuyPrice1.ConvertToDouble();

        public double BuyPrice2Value => BuyPrice2.ConvertToDouble();

        public double BuyPrice3Value => BuyPrice3.ConvertToDouble();

        public double BuyPrice4Value => BuyPrice4.ConvertToDouble();

        public double SellPrice1Value => SellPrice1.ConvertToDouble();

        public double SellPrice2Value => SellPrice2.ConvertToDouble();

        public double SellPrice3Value => SellPrice3.ConvertToDouble();

        public double SellPrice4Value => SellPrice4.ConvertToDouble();

        public double LowestPriceValue => LowestPrice.ConvertToDouble();

        public double HighestPriceValue => HighestPrice.ConvertToDouble();

        public double ChangePriceValue => ChangePrice.ConvertToDouble();

        public double OpenPriceValue => OpenPrice.ConvertToDouble();

        public double BuyQty1Value => BuyQtty1.ConvertToDouble();

        public double BuyQty2Value => BuyQtty2.ConvertToDouble();

        public double BuyQty3Value => BuyQtty3.ConvertToDouble();

        public double BuyQty4Value => BuyQtty4.ConvertToDouble();

        public double SellQty1Value => SellQtty1.ConvertToDouble();

        public double SellQty2Value => SellQtty2.ConvertToDouble();

        public double SellQty3Value => SellQtty3.ConvertToDouble();

        public double SellQty4Value => SellQtty4.ConvertToDouble();

        public double ForeignBuyQttyValue => ForeignBuyQtty.ConvertToDouble();

        /// <summary>
        /// Blank when zero, otherwise grouped in full; unlike ForeignBuyQttyStr, it never goes
        /// through VolumesReduction.
        /// </summary>
        public string ForeignBuyQttyValueStr => ForeignBuyQttyValue != 0 ? ForeignBuyQttyValue.ToString("N0", AppSettings.EnglishCultureInfo) : "";

        public double ForeignSellQttyValue => ForeignSellQtty.ConvertToDouble();

        public string ForeignSellQttyValueStr => ForeignSellQttyValue != 0 ? ForeignSellQttyValue.ToString("N0", AppSettings.EnglishCultureInfo) : "";

        /// <summary>
        /// Full mode scales by 1000 with invariant grouping, so "26.7" shows as "26,700"; compact
        /// mode returns the raw string, and a zero ceiling shows blank.
        /// </summary>
        public string CeilingValueStr => CeilingPriceValue!=0 ? (IsDisplayFull ? (CeilingPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo) : Ceiling) : "";

        public string FloorPriceValueStr => FloorPriceValue!=0 ? (IsDisplayFull ? (FloorPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo) : Floor) : "";

        /// <summary>
        /// Two lines: the price above and the matched volume below. For price "25.5" and volume
        /// 12340, full mode gives "25,500" over "12,340", and compact mode gives "25.5" over
        /// "12,34", because VolumesReduction drops the last character.
        /// </summary>
        public string MatchPriceValueStr => MatchPriceValue!=0 ? (IsDisplayFull ? ((MatchPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo) + Environment.NewLine + MatchQty.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo)) : (MatchPrice + Environment.NewLine + VolumesReduction(MatchQty.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo)))) : "";

        /// <summary>
        /// Blank for zero volume; compact mode removes the final character of the grouped text, so
        /// 4500 ("4,500") becomes "4,50".
        /// </summary>
        public string MatchQtyValueStr => MatchQty.ConvertToDouble()!=0 ?(IsDisplayFull ? MatchQty.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo) : VolumesReduction(MatchQty.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo))) : "";

        /// <summary>
        /// Same pattern as MatchQtyValueStr, applied to the session total volume.
        /// </summary>
        public string TotalQttyValueStr => TotalQtty.ConvertToDouble()!=0 ? (IsDisplayFull ? TotalQtty.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo) : VolumesReduction(TotalQtty.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo))) : "";

        /// <summary>
        /// Scaled like CeilingValueStr; it is the only ValueStr that the IsDisplayFull setter
        /// raises by name.
        /// </summary>
        public string RefPriceValueStr => RefPriceValue!=0 ? (IsDisplayFull ? (RefPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo) : RefPrice) : "";

        /// <summary>
        /// Goes through GetPrice1, so it can read "ATO" or "ATC" instead of a number; see BuyQtty1
        /// and StastusMarket for what refreshes it.
        /// </summary>
        public string BuyPrice1ValueStr => GetPrice1(BuyPrice1, BuyPrice1Value, BuyQty1Value);

        /// <summary>
        /// Formats a level-1 price. Literal ATC/ATO text is passed through with its original case.
        /// A zero price with volume waiting is labelled by session state. Any other nonzero price
        /// is formatted like the other prices, and anything else gives an empty string.
        /// </summary>
        private string GetPrice1(string price1, double price1Value, double qty1Value)
        {
            // The feed may send the session keyword in place of a number; the case-insensitive
            // compare catches "atc" as well as "ATC".
            if (!string.IsNullOrEmpty(price1))
            {
                if (price1.ToUpper().Equals("ATC") || price1.ToUpper().Equals("ATO"))
                    return price1;
            }

            // Example: price "0", quantity 500 and state Ato give "ATO". With any state other than
            // Ato or Atc, control falls through, and since the price is 0 the result is "".
            if (price1Value == 0 && qty1Value > 0)
                switch (StastusMarket)
                {
                    case StatusMarket.Ato:
                        return "ATO";
                    case StatusMarket.Atc:
                        return "ATC";
                }
            // With a nonzero price, full mode gives price times 1000 as N0, so 12.35 becomes
            // "12,350"; otherwise the raw string is returned unchanged.
            return (price1Value!=0?(IsDisplayFull?(price1Value*1000).ToString("N0", AppSettings.EnglishCultureInfo) : price1):"");
        }

        /// <summary>
        /// Unlike level 1, a null or empty string is blanked before parsing, and there is no
        /// ATO/ATC labelling at this level; levels 3 and 4 and the sell side follow the same
        /// pattern.
        /// </summary>
        public string BuyPrice2ValueStr => string.IsNullOrEmpty(BuyPrice2) ? "" : (BuyPrice2Value!=0?(IsDisplayFull? (BuyPrice2Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo): BuyPrice2) :"");

        public string BuyPrice3ValueStr => string.IsNullOrEmpty(BuyPrice3) ? "" : (BuyPrice3Value!=0? (IsDisplayFull? (BuyPrice3Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo): BuyPrice3) :"");

        public string BuyPrice4ValueStr => string.IsNullOrEmpty(BuyPrice4) ? "" : (BuyPrice4Value!=0? (IsDisplayFull? (BuyPrice4Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo): BuyPrice4) :"");

        public string SellPrice1ValueStr => GetPrice1(SellPrice1, SellPrice1Value, SellQty1Value);

        public string SellPrice2ValueStr => string.IsNullOrEmpty(SellPrice2) ? "" : (SellPrice2Value!=0? (IsDisplayFull? (SellPrice2Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo): SellPrice2) :"");

        public string SellPrice3ValueStr => string.IsNullOrEmpty(SellPrice3) ? "" : (SellPrice3Value!=0? (IsDisplayFull? (SellPrice3Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo): SellPrice3) :"");

        public string SellPrice4ValueStr => string.IsNullOrEmpty(SellPrice4) ? "" : (SellPrice4Value!=0? (IsDisplayFull? (SellPrice4Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo): SellPrice4) :"");

        /// <summary>
        /// Lowest, highest and open prices use the same blank/scale/raw rules as the non-level-1
        /// book prices.
        /// </summary>
        public string LowestPriceValueStr => string.IsNullOrEmpty(LowestPrice) ? "" : (LowestPriceValue!=0? (IsDisplayFull? (LowestPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo): LowestPrice) :"");

        public string HighestPriceValueStr => string.IsNullOrEmpty(HighestPrice) ? "" : (HighestPriceValue!=0? (IsDisplayFull? (HighestPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo): HighestPrice) :"");

        public string OpenPriceValueStr => string.IsNullOrEmpty(OpenPrice) ? "" : (OpenPriceValue!=0? (IsDisplayFull? (OpenPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo): OpenPrice) :"");

        /// <summary>
        /// Formatted like a volume rather than a price: grouped in full mode and shortened by
        /// VolumesReduction in compact mode, with no 1000 scaling.
        /// </summary>
        public string AverageValueStr => Average.ConvertToDouble()!=0? (IsDisplayFull? Average.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo): VolumesReduction(Average.ConvertToDouble().ToString("N0", AppSettings.EnglishCultureInfo))) :"";

        /// <summary>
        /// The "D" variants always give the full grouped volume, whatever IsDisplayFull says, and
        /// are blank when the value is zero.
        /// </summary>
        public string BuyQty1ValueStrD => BuyQty1Value!=0? BuyQty1Value.ToString("N0", AppSettings.EnglishCultureInfo):"";

        /// <summary>
        /// Display-mode variant: full grouped text, or the grouped text minus its last character in
        /// compact mode.
        /// </summary>
        public string BuyQty1ValueStr => BuyQty1Value!=0? (IsDisplayFull? BuyQty1Value.ToString("N0", AppSettings.EnglishCultureInfo): VolumesReduction(BuyQty1Value.ToString("N0", AppSettings.EnglishCultureInfo))) :"";

        public string BuyQty2ValueStrD => BuyQty2Value!=0? BuyQty2Value.ToString("N0", AppSettings.EnglishCultureInfo):"";

        public string BuyQty2ValueStr => BuyQty2Value!=0? (IsDisplayFull? BuyQty2Value.ToString("N0", AppSettings.EnglishCultureInfo): VolumesReduction(BuyQty2Value.ToString("N0", AppSettings.EnglishCultureInfo))) :"";

        public string BuyQty3ValueStrD => BuyQty3Value!=0? BuyQty3Value.ToString("N0", AppSettings.EnglishCultureInfo):"";

        public string BuyQty3ValueStr => BuyQty3Value!=0? (IsDisplayFull? BuyQty3Value.ToString("N0", AppSettings.EnglishCultureInfo): VolumesReduction(BuyQty3Value.ToString("N0", AppSettings.EnglishCultureInfo))) :"";

        public string BuyQty4ValueStr => BuyQty4Value!=0? (IsDisplayFull? BuyQty4Value.ToString("N0", AppSettings.EnglishCultureInfo): VolumesReduction(BuyQty4Value.ToString("N0", AppSettings.EnglishCultureInfo))) :"";

        public string SellQty1ValueStrD => SellQty1Value!=0? SellQty1Value.ToString("N0", AppSettings.EnglishCultureInfo):"";

        public string SellQty1ValueStr => SellQty1Value!=0? (IsDisplayFull? SellQty1Value.ToString("N0", AppSettings.EnglishCultureInfo): VolumesReduction(SellQty1Value.ToString("N0", AppSettings.EnglishCultureInfo))) :"";

        public string SellQty2ValueStrD => SellQty2Value!=0? (SellQty2Value.ToString("N0", AppSettings.EnglishCultureInfo)):"";

        public string SellQty2ValueStr => SellQty2Value!=0? (IsDisplayFull? (SellQty2Value.ToString("N0", AppSettings.EnglishCultureInfo)): (VolumesReduction(SellQty2Value.ToString("N0", AppSettings.EnglishCultureInfo)))) :"";

        public string SellQty3ValueStr => SellQty3Value!=0? (IsDisplayFull? (SellQty3Value.ToString("N0", AppSettings.EnglishCultureInfo)): (VolumesReduction(SellQty3Value.ToString("N0", AppSettings.EnglishCultureInfo)))) :"";

        public string SellQty3ValueStrD => SellQty3Value!=0? (SellQty3Value.ToString("N0", AppSettings.EnglishCultureInfo)):"";

        public string SellQty4ValueStr => SellQty4Value!=0? (IsDisplayFull? (SellQty4Value.ToString("N0", AppSettings.EnglishCultureInfo)): (VolumesReduction(SellQty4Value.ToString("N0", AppSettings.EnglishCultureInfo)))) :"";

        public string ForeignBuyQttyStr => ForeignBuyQttyValue!=0? (IsDisplayFull? ForeignBuyQttyValue.ToString("N0", AppSettings.EnglishCultureInfo): VolumesReduction(ForeignBuyQttyValue.ToString("N0", AppSettings.EnglishCultureInfo))) :"";

        public string ForeignSellQttyStr => ForeignSellQttyValue!=0? (IsDisplayFull? ForeignSellQttyValue.ToString("N0", AppSettings.EnglishCultureInfo): VolumesReduction(ForeignSellQttyValue.ToString("N0", AppSettings.EnglishCultureInfo))) :"";

        /// <summary>
        /// Percent of the reference price, rounded to 2 decimals and printed with up to 3. For
        /// change 0.35 and reference 12.2, 100*0.35/12.2 = 2.8688…, which gives "2.87%". A
        /// reference of 0 gives "" and avoids dividing by zero.
        /// </summary>
        public string ChangePricePct => RefPriceValue != 0 ? Math.Round(100 * ChangePriceValue / RefPriceValue, 2).ToString("0.###", AppSettings.EnglishCultureInfo) + "%" : "";

        /// <summary>
        /// Blank when the change is zero, so "+0" never shows; full mode scales by 1000, so a
        /// change of -0.3 becomes "-300".
        /// </summary>
        public string ChangePriceStr => ChangePriceValue!=0? (IsDisplayFull? ((ChangePriceValue*1000).ToString("N0", AppSettings.EnglishCultureInfo)): (ChangePrice)) :"";

        private string _upDown;
        /// <summary>
        /// Direction code from the feed, compared below against "c", "u", "r", "d" and "f". On
        /// change, every color, icon and column string that depends on it is raised.
        /// </summary>
        public string UpDown
        {
            get => _upDown;
            set
            {
                if (SetProperty(ref _upDown, value))
                {
                    RaisePropertyChanged("ChangeColor");
                    RaisePropertyChanged("ChangeColor1");
                    RaisePropertyChanged("StockColumnStr");
                    RaisePropertyChanged("StockIcon");
                    RaisePropertyChanged("ChangeColorDetail");
                    RaisePropertyChanged("MatchPriceColumnStr");
                    RaisePropertyChanged("ChangePriceColumnStr");
                }
            }
        }
        private bool _isVisibleChange;

        /// <summary>
        /// Read-only inverse of IsVisibleChange, so a view can show exactly one of change or change
        /// percent.
        /// </summary>
        public bool IsVisibleChangePct
        {
            get => !_isVisibleChange;
        }

        /// <summary>
        /// Raises IsVisibleChangePct too, since that value is computed from the same field.
        /// </summary>
        public bool IsVisibleChange
        {
            get => _isVisibleChange;
            set
            {
                if (SetProperty(ref _isVisibleChange, value))
                    RaisePropertyChanged("IsVisibleChangePct");
            }
        }

        /// <summary>
        /// Change Color cho Watchlist theo màu Up Down
        /// </summary>
        public Color ChangeColor1
        {
            // Only "d" gives white; null, empty, the other four codes and any unknown code all
            // give the watchlist background.
            get
            {
                if (string.IsNullOrEmpty(UpDown))
                    return AppConstants.ColorConstants.ColorWatchlistBg;
                switch (UpDown)
                {
                    case "c":
                    case "u":
                    case "r":
                    case "f":
                        return AppConstants.ColorConstants.ColorWatchlistBg;
                    case "d":
                        return AppSettings.ColorWhite;
                    default:
                        return AppConstants.ColorConstants.ColorWatchlistBg;
                }
            }
        }

        /// <summary>
        /// Detail-screen color by direction code; null, empty and unknown codes fall back to the
        /// reference-price color, as "r" does.
        /// </summary>
        public Color ChangeColorDetail
        {
            get
            {
                if (string.IsNullOrEmpty(UpDown))
                    return AppConstants.ColorConstants.ColorRefPrice;
                switch (UpDown)
                {
                    case "c":
                        return AppConstants.ColorConstants.ColorCeilPrice;
                    case "u":
                        return AppConstants.ColorConstants.ColorPriceUp;
                    case "r":
                        return AppConstants.ColorConstants.ColorRefPrice;
                    case "d":
                        return AppConstants.ColorConstants.ColorPriceDown;
                    case "f":
                        return AppConstants.ColorConstants.ColorFloorPrice;
                    default:
                        return AppConstants.ColorConstants.ColorRefPrice;
                }
            }
        }

        /// <summary>
        /// Change Color cho Watchlist theo màu Up Down
        /// </summary>
        public Color ChangeColor
        {
            // Same mapping as ChangeColorDetail, but using the watchlist palette; this color goes
            // into the stock, change and match column strings.
            get
            {
                if (string.IsNullOrEmpty(UpDown))
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                switch (UpDown)
                {
                    case "c":
                        return AppConstants.ColorConstants.ColorWatchlistCeil;
                    case "u":
                        return AppConstants.ColorConstants.ColorWatchlistUp;
                    case "r":
                        return AppConstants.ColorConstants.ColorWatchlistRef;
                    case "d":
                        return AppConstants.ColorConstants.ColorWatchlistDown;
                    case "f":
                        return AppConstants.ColorConstants.ColorWatchlistFloor;
                    default:
                        return AppConstants.ColorConstants.ColorWatchlistRef;
                }
            }
        }

        /// <summary>
        /// Detail-screen ladder. The checks run in order: blank or session text gives black, zero
        /// gives white, then equality with ceiling, reference and floor, then above or below
        /// reference. Ceiling is tested first, so a price equal to both ceiling and reference is
        /// colored as ceiling.
        /// </summary>
        public Color ColorBuy3Detail
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice3))
                    return AppSettings.ColorBlack;
                if (BuyPrice3.ToUpper().Equals("ATC") || BuyPrice3.ToUpper().Equals("ATO"))
                    return AppSettings.ColorBlack;
                if (BuyPrice3Value == 0)
                    return AppSettings.ColorWhite;
                // Exact double equality: it matches only when the price string and the ceiling
                // string parse to the same number, as "26.7" and "26.70" do.
                if (BuyPrice3Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorCeilPrice;
                if (BuyPrice3Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                if (BuyPrice3Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorFloorPrice;
                if (BuyPrice3Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUp;
                if (BuyPrice3Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceDown;
                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }

        /// <summary>
        /// Watchlist ladder: empty or zero gives white. There is no ATC/ATO check, so session text
        /// reaches the numeric tests with whatever ConvertToDouble returns for it. Example: with
        /// ceiling 26.7, reference 25 and floor 23.3, a price of 25.5 is Up and 24 is Down.
        /// </summary>
        public Color ColorBuy3
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice3))
                    return AppSettings.ColorWhite;
                if (BuyPrice3Value == 0)
                    return AppSettings.ColorWhite;
                if (BuyPrice3Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (BuyPrice3Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (BuyPrice3Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (BuyPrice3Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (BuyPrice3Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        public Color ColorBuy2Detail
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice2))
                    return AppSettings.ColorBlack;
                if (BuyPrice2.ToUpper().Equals("ATC") || BuyPrice2.ToUpper().Equals("ATO"))
                    return AppSettings.ColorBlack;
                if (BuyPrice2Value == 0)
                    return AppSettings.ColorWhite;
                if (BuyPrice2Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorCeilPrice;
                if (BuyPrice2Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                if (BuyPrice2Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorFloorPrice;
                if (BuyPrice2Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUp;
                if (BuyPrice2Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceDown;
                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }

        public Color ColorBuy2
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice2))
                    return AppSettings.ColorWhite;
                if (BuyPrice2Value == 0)
                    return AppSettings.ColorWhite;
                if (BuyPrice2Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (BuyPrice2Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (BuyPrice2Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (BuyPrice2Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (BuyPrice2Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Level-1 detail color, which also checks BuyPrice1Str, the value derived through
        /// GetPrice1.
        /// </summary>
        public Color ColorBuy1Detail
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice1))
                    return AppSettings.ColorBlack;
                // The Str checks catch the case where the raw price is "0" but GetPrice1 labels it
                // "ATO"/"ATC" from session state; without them, BuyPrice1Value == 0 would return
                // white.
                if (BuyPrice1.ToUpper().Equals("ATC")
                    || BuyPrice1.ToUpper().Equals("ATO")
                    || BuyPrice1Str.ToUpper().Equals("ATC")
                    || BuyPrice1Str.ToUpper().Equals("ATO"))
                    return AppSettings.ColorBlack;
                if (BuyPrice1Value == 0)
                    return AppSettings.ColorWhite;
                if (BuyPrice1Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorCeilPrice;
                if (BuyPrice1Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                if (BuyPrice1Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorFloorPrice;
                if (BuyPrice1Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUp;
                if (BuyPrice1Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceDown;
                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }


        /// <summary>
        /// Level-1 watchlist color; unlike ColorBuy3, literal ATC/ATO text returns white before any
        /// parsing.
        /// </summary>
        public Color ColorBuy1
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice1))
                    return AppSettings.ColorWhite;
                if (BuyPrice1.ToUpper().Equals("ATC") || BuyPrice1.ToUpper().Equals("ATO"))
                    return AppSettings.ColorWhite;
                if (BuyPrice1Value == 0)
                    return AppSettings.ColorWhite;
                if (BuyPrice1Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (BuyPrice1Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (BuyPrice1Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (BuyPrice1Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (BuyPrice1Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Fourth buy level, same ladder as ColorBuy3; the BuyPrice4 and RefPrice setters raise it.
        /// </summary>
        public Color ColorBuy4
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice4))
                    return AppSettings.ColorWhite;
                if (BuyPrice4Value == 0)
                    return AppSettings.ColorWhite;
                if (BuyPrice4Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (BuyPrice4Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (BuyPrice4Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (BuyPrice4Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (BuyPrice4Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Same detail ladder as ColorBuy3Detail, applied to sell level 3.
        /// </summary>
        public Color ColorSell3Detail
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice3))
                    return AppSettings.ColorBlack;
                if (SellPrice3.ToUpper().Equals("ATC") || SellPrice3.ToUpper().Equals("ATO"))
                    return AppSettings.ColorBlack;
                if (SellPrice3Value == 0)
                    return AppSettings.ColorWhite;
                if (SellPrice3Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorCeilPrice;
                if (SellPrice3Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                if (SellPrice3Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorFloorPrice;
                if (SellPrice3Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUp;
                if (SellPrice3Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceDown;
                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }

        /// <summary>
        /// Watchlist ladder for sell level 3; it goes into SellPrice3ColumnStr.
        /// </summary>
        public Color ColorSell3
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice3))
                    return AppSettings.ColorWhite;
                if (SellPrice3Value == 0)
                    return AppSettings.ColorWhite;
                if (SellPrice3Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (SellPrice3Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (SellPrice3Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (SellPrice3Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (SellPrice3Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Fourth sell level; the SellPrice4 and RefPrice setters raise it.
        /// </summary>
        public Color ColorSell4
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice4))
                    return AppSettings.ColorWhite;
                if (SellPrice4Value == 0)
                    return AppSettings.ColorWhite;
                if (SellPrice4Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (SellPrice4Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (SellPrice4Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (SellPrice4Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (SellPrice4Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Sell level-2 detail ladder; it follows the ColorBuy3Detail order of checks.
        /// </summary>
        public Color ColorSell2Detail
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice2))
                    return AppSettings.ColorBlack;
                if (SellPrice2.ToUpper().Equals("ATC") || SellPrice2.ToUpper().Equals("ATO"))
                    return AppSettings.ColorBlack;
                if (SellPrice2Value == 0)
                    return AppSettings.ColorWhite;
                if (SellPrice2Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorCeilPrice;
                if (SellPrice2Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                if (SellPrice2Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorFloorPrice;
                if (SellPrice2Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUp;
                if (SellPrice2Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceDown;
                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }

        /// <summary>
        /// Sell level-2 watchlist ladder; it goes into SellPrice2ColumnStr.
        /// </summary>
        public Color ColorSell2
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice2))
                    return AppSettings.ColorWhite;
                if (SellPrice2Value == 0)
                    return AppSettings.ColorWhite;
                if (SellPrice2Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (SellPrice2Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (SellPrice2Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (SellPrice2Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (SellPrice2Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Also checks SellPrice1Str, so a zero price labelled from session state is treated as
        /// session text and not as empty.
        /// </summary>
        public Color ColorSell1Detail
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice1))
                    return AppSettings.ColorBlack;
                if (SellPrice1.ToUpper().Equals("ATC")
                    || SellPrice1.ToUpper().Equals("ATO")
                    || SellPrice1Str.ToUpper().Equals("ATO")
                    || SellPrice1Str.ToUpper().Equals("ATC"))
                    return AppSettings.ColorBlack;
                if (SellPrice1Value == 0)
                    return AppSettings.ColorWhite;
                if (SellPrice1Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorCeilPrice;
                if (SellPrice1Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                if (SellPrice1Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorFloorPrice;
                if (SellPrice1Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUp;
                if (SellPrice1Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceDown;
                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }

        /// <summary>
        /// Sell level-1 watchlist ladder, with the literal ATC/ATO guard that level 1 has.
        /// </summary>
        public Color ColorSell1
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice1))
                    return AppSettings.ColorWhite;
                if (SellPrice1.ToUpper().Equals("ATC") || SellPrice1.ToUpper().Equals("ATO"))
                    return AppSettings.ColorWhite;
                if (SellPrice1Value == 0)
                    return AppSettings.ColorWhite;
                if (SellPrice1Value == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (SellPrice1Value == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (SellPrice1Value == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (SellPrice1Value > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (SellPrice1Value < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Detail color for the session high, using the same ladder and ceiling/reference/floor
        /// thresholds as the book prices.
        /// </summary>
        public Color ColorHighestDetail
        {
            get
            {
                if (string.IsNullOrEmpty(HighestPrice))
                    return AppSettings.ColorBlack;
                if (HighestPrice.ToUpper().Equals("ATC") || HighestPrice.ToUpper().Equals("ATO"))
                    return AppSettings.ColorBlack;
                if (HighestPriceValue == 0)
                    return AppSettings.ColorWhite;
                if (HighestPriceValue == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorCeilPrice;
                if (HighestPriceValue == RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                if (HighestPriceValue == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorFloorPrice;
                if (HighestPriceValue > RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUp;
                if (HighestPriceValue < RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceDown;
                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }

        /// <summary>
        /// Watchlist color for the session high; it is the first color inside
        /// HighestPriceColumnStr.
        /// </summary>
        public Color ColorHighest
        {
            get
            {
                if (string.IsNullOrEmpty(HighestPrice))
                    return AppSettings.ColorWhite;
                if (HighestPriceValue == 0)
                    return AppSettings.ColorWhite;
                if (HighestPriceValue == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (HighestPriceValue == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (HighestPriceValue == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (HighestPriceValue > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (HighestPriceValue < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Detail color for the session low, using the same ladder as ColorHighestDetail.
        /// </summary>
        public Color ColorLowestDetail
        {
            get
            {
                if (string.IsNullOrEmpty(LowestPrice))
                    return AppSettings.ColorBlack;
                if (LowestPrice.ToUpper().Equals("ATC") || LowestPrice.ToUpper().Equals("ATO"))
                    return AppSettings.ColorBlack;
                if (LowestPriceValue == 0)
                    return AppSettings.ColorWhite;
                if (LowestPriceValue == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorCeilPrice;
                if (LowestPriceValue == RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                if (LowestPriceValue == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorFloorPrice;
                if (LowestPriceValue > RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUp;
                if (LowestPriceValue < RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceDown;
                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }

        /// <summary>
        /// Watchlist color for the session low; it is the second color inside
        /// HighestPriceColumnStr.
        /// </summary>
        public Color ColorLowest
        {
            get
            {
                if (string.IsNullOrEmpty(LowestPrice))
                    return AppSettings.ColorWhite;
                if (LowestPriceValue == 0)
                    return AppSettings.ColorWhite;
                if (LowestPriceValue == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (LowestPriceValue == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (LowestPriceValue == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (LowestPriceValue > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (LowestPriceValue < RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistDown;
                return AppConstants.ColorConstants.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Detail color for the opening price, using the same ordered ladder.
        /// </summary>
        public Color ColorOpenDetail
        {
            get
            {
                if (string.IsNullOrEmpty(OpenPrice))
                    return AppSettings.ColorBlack;
                if (OpenPrice.ToUpper().Equals("ATC") || OpenPrice.ToUpper().Equals("ATO"))
                    return AppSettings.ColorBlack;
                if (OpenPriceValue == 0)
                    return AppSettings.ColorWhite;
                if (OpenPriceValue == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorCeilPrice;
                if (OpenPriceValue == RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                if (OpenPriceValue == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorFloorPrice;
                if (OpenPriceValue > RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceUp;
                if (OpenPriceValue < RefPriceValue)
                    return AppConstants.ColorConstants.ColorPriceDown;
                return AppConstants.ColorConstants.ColorPriceUnchanged;
            }
        }

        /// <summary>
        /// Watchlist color for the opening price. Its last two results come from AppSettings, not
        /// AppConstants.ColorConstants, unlike the other watchlist ladders.
        /// </summary>
        public Color ColorOpen
        {
            get
            {
                if (string.IsNullOrEmpty(OpenPrice))
                    return AppSettings.ColorWhite;
                if (OpenPriceValue == 0)
                    return AppSettings.ColorWhite;
                if (OpenPriceValue == CeilingPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistCeil;
                if (OpenPriceValue == RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistRef;
                if (OpenPriceValue == FloorPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistFloor;
                if (OpenPriceValue > RefPriceValue)
                    return AppConstants.ColorConstants.ColorWatchlistUp;
                if (OpenPriceValue < RefPriceValue)
                    return AppSettings.ColorWatchlistDown;
                return AppSettings.ColorWatchlistRef;
            }
        }

        /// <summary>
        /// Serialized by Json.NET under the name "Code", not "StockCode".
        /// </summary>
        private string stockCode;
        [JsonProperty("Code")]
        public string StockCode
        {
            get => stockCode;
            set
            {
                // Writes the field without SetProperty, so assigning the same code still raises
                // StockColumnStr, and no "StockCode" event is raised.
                stockCode = value;
                RaisePropertyChanged("StockColumnStr");
            }
        }

        /// <summary>
        /// Last matched price as raw text; setting a new value updates its Home copy, numeric and
        /// formatted views, match colors and icon, and flashes the match column.
        /// </summary>
        public string MatchPrice
        {
            get => _matchPrice;
            set
            {
                // SetProperty returns false for an equal string, so a repeated tick causes no
                // events and no flash; "25.5" and "25.50" count as different.
                if (SetProperty(ref _matchPrice, value))
                {
                    // Goes through the MatchPriceHome setter, so the Home binding gets its own
                    // event.
                    MatchPriceHome = value;
                    RaisePropertyChanged("MatchPriceValue");
                    RaisePropertyChanged("MatchPriceValueStr");
                    IsMatched1 = true;
                    RaisePropertyChanged("MatchPriceColumnStr");
                    RaisePropertyChanged("ChangeColorDetail");
                    RaisePropertyChanged("StockIcon");
                    RaisePropertyChanged("MatchOrderColor");
                    // One-shot timer: returning false stops it after its first run, which clears
                    // the flag and raises the column again so it drops the highlight.
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsMatched1 = false;
                        RaisePropertyChanged("MatchPriceColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Change against the reference price; on a real change it refreshes the percent, the
        /// combined StockChange text, the Home copy and the stock column, and flashes the change
        /// column.
        /// </summary>
        public string ChangePrice
        {
            get => _changePrice;
            set
            {
                if (SetProperty(ref _changePrice, value))
                {
                    RaisePropertyChanged("ChangePriceValue");
                    // Mirrors the new value into ChangePriceHome; ChangePricePctHome is not
                    // touched here.
                    ChangePriceHome = value;
                    RaisePropertyChanged("ChangePricePct");
                    RaisePropertyChanged("ChangePriceStr");
                    IsChange1 = true;
                    RaisePropertyChanged("ChangePriceColumnStr");
                    RaisePropertyChanged("StockChange");
                    RaisePropertyChanged("StockColumnStr");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsChange1 = false;
                        RaisePropertyChanged("ChangePriceColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Session total volume; besides the formatted and Home views, it flashes
        /// TotalQttyColumnStr.
        /// </summary>
        public string TotalQtty
        {
            get => _totalQtty;
            set
            {
                if (SetProperty(ref _totalQtty, value))
                {
                    RaisePropertyChanged("TotalQttyValueStr");
                    RaisePropertyChanged("TotalQttyHome");
                    IsTotalVol1 = true;
                    RaisePropertyChanged("TotalQttyColumnStr");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsTotalVol1 = false;
                        RaisePropertyChanged("TotalQttyColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no notification; nothing in this class reads it.
        /// </summary>
        public string CenterNo { get; set; }

        /// <summary>
        /// Ceiling price text; it feeds CeilingPriceValue, which every color ladder compares
        /// against, but only the ceiling text views are raised here.
        /// </summary>
        public string Ceiling
        {
            get => _ceiling;
            set
            {
                if (SetProperty(ref _ceiling, value))
                {
                    RaisePropertyChanged("CeilingPriceValue");
                    RaisePropertyChanged("CeilingValueStr");
                    RaisePropertyChanged("PriceCeilingFloorColumnStr");
                }
            }
        }

        /// <summary>
        /// Floor price text; it raises only its own numeric, text and combined ceiling/floor views.
        /// </summary>
        public string Floor
        {
            get => _floor;
            set
            {
                if (SetProperty(ref _floor, value))
                {
                    RaisePropertyChanged("FloorPriceValue");
                    RaisePropertyChanged("FloorPriceValueStr");
                    RaisePropertyChanged("PriceCeilingFloorColumnStr");
                }
            }
        }

        /// <summary>
        /// The reference price is the pivot of every color ladder and of ChangePricePct, so a
        /// change raises all watchlist and detail colors and the price columns, and flashes the
        /// change column.
        /// </summary>
        public string RefPrice
        {
            get => _refPrice;
            set
            {
                if (SetProperty(ref _refPrice, value))
                {
                    RaisePropertyChanged("RefPriceValue");
                    RaisePropertyChanged("RefPriceValueStr");
                    RaisePropertyChanged("ChangePricePct");
                    // ColorBuy4, ColorSell4 and the Detail ladders are all listed, because every
                    // one of them tests price > RefPriceValue.
                    RaisePropertyChanged("ColorBuy1");
                    RaisePropertyChanged("ColorBuy2");
                    RaisePropertyChanged("ColorBuy3");
                    RaisePropertyChanged("ColorBuy4");
                    RaisePropertyChanged("ColorSell1");
                    RaisePropertyChanged("ColorSell2");
                    RaisePropertyChanged("ColorSell3");
                    RaisePropertyChanged("ColorSell4");
                    RaisePropertyChanged("ColorOpen");
                    RaisePropertyChanged("ColorHighest");
                    RaisePropertyChanged("ColorLowest");
                    RaisePropertyChanged("ColorBuy1Detail");
                    RaisePropertyChanged("ColorBuy2Detail");
                    RaisePropertyChanged("ColorBuy3Detail");
                    RaisePropertyChanged("ColorSell1Detail");
                    RaisePropertyChanged("ColorSell2Detail");
                    RaisePropertyChanged("ColorSell3Detail");
                    RaisePropertyChanged("ColorOpenDetail");
                    RaisePropertyChanged("ColorHighestDetail");
                    RaisePropertyChanged("ColorLowestDetail");
                    RaisePropertyChanged("BuyPrice1ColumnStr");
                    RaisePropertyChanged("BuyPrice2ColumnStr");
                    RaisePropertyChanged("BuyPrice3ColumnStr");
                    RaisePropertyChanged("SellPrice1ColumnStr");
                    RaisePropertyChanged("SellPrice2ColumnStr");
                    RaisePropertyChanged("SellPrice3ColumnStr");
                    RaisePropertyChanged("OpenPriceColumnStr");
                    RaisePropertyChanged("HighestPriceColumnStr");
                    // Flashes the change column even though ChangePrice itself is unchanged,
                    // because the percent in that column depends on the reference price.
                    IsChange1 = true;
                    RaisePropertyChanged("ChangePriceColumnStr");
                    RaisePropertyChanged("StockChange");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsChange1 = false;
                        RaisePropertyChanged("ChangePriceColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Fourth buy price; it raises its color and values but has no flash flag and no column
        /// string.
        /// </summary>
        public string BuyPrice4
        {
            get => _buyPrice4;
            set
            {
                if (SetProperty(ref _buyPrice4, value))
                {
                    RaisePropertyChanged("ColorBuy4");
                    RaisePropertyChanged("BuyPrice4Value");
                    RaisePropertyChanged("BuyPrice4ValueStr");
                }
            }
        }

        /// <summary>
        /// Fourth buy volume; it raises only its own numeric and text views.
        /// </summary>
        public string BuyQtty4
        {
            get => _buyQtty4;
            set
            {
                if (SetProperty(ref _buyQtty4, value))
                {
                    RaisePropertyChanged("BuyQty4Value");
                    RaisePropertyChanged("BuyQty4ValueStr");
                }
            }
        }

        /// <summary>
        /// Third buy price; it flashes the level-3 buy column through IsBuy3 and refreshes both of
        /// its colors.
        /// </summary>
        public string BuyPrice3
        {
            get => _buyPrice3;
            set
            {
                if (SetProperty(ref _buyPrice3, value))
                {
                    RaisePropertyChanged("ColorBuy3");
                    RaisePropertyChanged("BuyPrice3Value");
                    RaisePropertyChanged("BuyPrice3ValueStr");
                    IsBuy3 = true;
                    RaisePropertyChanged("BuyPrice3ColumnStr");
                    RaisePropertyChanged("ColorBuy3Detail");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsBuy3 = false;
                        RaisePropertyChanged("BuyPrice3ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Raises ColorBuy3 even though the ladder reads only the price, then refreshes the
        /// buy/sell balance values, because level 3 is counted in ProgressValue.
        /// </summary>
        public string BuyQtty3
        {
            get => _buyQtty3;
            set
            {
                if (SetProperty(ref _buyQtty3, value))
                {
                    RaisePropertyChanged("ColorBuy3");
                    RaisePropertyChanged("BuyQty3Value");
                    RaisePropertyChanged("BuyQty3ValueStr");
                    RaisePropertyChanged("BuyQty3ValueStrD");
                    IsBuy3 = true;
                    RaisePropertyChanged("BuyPrice3ColumnStr");
                    // ProgressValue, BuyPercent and SellPercent are raised from every level 1-3
                    // quantity setter, on both sides.
                    RaisePropertyChanged("ProgressValue");
                    RaisePropertyChanged("BuyPercent");
                    RaisePropertyChanged("SellPercent");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsBuy3 = false;
                        RaisePropertyChanged("BuyPrice3ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Second buy price; it follows the same pattern as BuyPrice3 with IsBuy2.
        /// </summary>
        public string BuyPrice2
        {
            get => _buyPrice2;
            set
            {
                if (SetProperty(ref _buyPrice2, value))
                {
                    RaisePropertyChanged("ColorBuy2");
                    RaisePropertyChanged("BuyPrice2Value");
                    RaisePropertyChanged("BuyPrice2ValueStr");
                    IsBuy2 = true;
                    RaisePropertyChanged("BuyPrice2ColumnStr");
                    RaisePropertyChanged("ColorBuy2Detail");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsBuy2 = false;
                        RaisePropertyChanged("BuyPrice2ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Second buy volume; it flashes the level-2 column and refreshes the balance values.
        /// </summary>
        public string BuyQtty2
        {
            get => _buyQtty2;
            set
            {
                if (SetProperty(ref _buyQtty2, value))
                {
                    RaisePropertyChanged("BuyQty2Value");
                    RaisePropertyChanged("BuyQty2ValueStr");
                    RaisePropertyChanged("BuyQty2ValueStrD");
                    IsBuy2 = true;
                    RaisePropertyChanged("BuyPrice2ColumnStr");
                    RaisePropertyChanged("ProgressValue");
                    RaisePropertyChanged("BuyPercent");
                    RaisePropertyChanged("SellPercent");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsBuy2 = false;
                        RaisePropertyChanged("BuyPrice2ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Level-1 buy price; it raises the plain, order, detail and column forms and the three
        /// level-1 colors, since all of them are derived from it.
        /// </summary>
        public string BuyPrice1
        {
            get => _buyPrice1;
            set
            {
                if (SetProperty(ref _buyPrice1, value))
                {
                    RaisePropertyChanged("BuyPrice1Str");
                    RaisePropertyChanged("ColorBuy1");
                    RaisePropertyChanged("BuyPrice1Value");
                    RaisePropertyChanged("BuyPrice1ValueStr");
                    IsBuy1 = true;
                    RaisePropertyChanged("BuyPrice1ColumnStr");
                    RaisePropertyChanged("ColorBuy1Detail");
                    RaisePropertyChanged("BuyOrderColor1");
                    RaisePropertyChanged("BuyPrice1Order");
                    RaisePropertyChanged("BuyPrice1Detail");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsBuy1 = false;
                        RaisePropertyChanged("BuyPrice1ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Level-1 buy volume; besides its own views, it also raises the level-1 price strings and
        /// the detail color.
        /// </summary>
        public string BuyQtty1
        {
            get => _buyQtty1;
            set
            {
                if (SetProperty(ref _buyQtty1, value))
                {
                    RaisePropertyChanged("BuyQty1Value");
                    RaisePropertyChanged("BuyQty1ValueStr");
                    RaisePropertyChanged("BuyQty1ValueStrD");
                    // GetPrice1 and GetPrice1Order read the quantity: a zero price shows
                    // "ATO"/"ATC" only while the volume is above 0, so a volume change can switch
                    // the price text.
                    RaisePropertyChanged("BuyPrice1Str");
                    RaisePropertyChanged("BuyPrice1ValueStr");
                    RaisePropertyChanged("BuyPrice1Order");
                    RaisePropertyChanged("BuyPrice1Detail");
                    RaisePropertyChanged("ColorBuy1Detail");
                    IsBuy1 = true;
                    RaisePropertyChanged("BuyPrice1ColumnStr");
                    RaisePropertyChanged("ProgressValue");
                    RaisePropertyChanged("BuyPercent");
                    RaisePropertyChanged("SellPercent");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsBuy1 = false;
                        RaisePropertyChanged("BuyPrice1ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Level-1 sell price, the mirror of BuyPrice1; it also raises SellOrderColor1.
        /// </summary>
        public string SellPrice1
        {
            get => _sellPrice1;
            set
            {
                if (SetProperty(ref _sellPrice1, value))
                {
                    RaisePropertyChanged("SellPrice1Str");
                    RaisePropertyChanged("ColorSell1");
                    RaisePropertyChanged("SellPrice1Value");
                    RaisePropertyChanged("SellPrice1ValueStr");
                    IsSell1 = true;
                    RaisePropertyChanged("SellPrice1ColumnStr");
                    RaisePropertyChanged("ColorSell1Detail");
                    RaisePropertyChanged("SellOrderColor1");
                    RaisePropertyChanged("SellPrice1Order");
                    RaisePropertyChanged("SellPrice1Detail");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsSell1 = false;
                        RaisePropertyChanged("SellPrice1ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Level-1 sell volume; it raises the sell price strings for the same quantity-dependent
        /// labelling reason as BuyQtty1.
        /// </summary>
        public string SellQtty1
        {
            get => _sellQtty1;
            set
            {
                if (SetProperty(ref _sellQtty1, value))
                {
                    RaisePropertyChanged("SellQty1Value");
                    RaisePropertyChanged("SellQty1ValueStr");
                    RaisePropertyChanged("SellQty1ValueStrD");
                    RaisePropertyChanged("SellPrice1Str");
                    RaisePropertyChanged("SellPrice1ValueStr");
                    RaisePropertyChanged("SellPrice1Order");
                    RaisePropertyChanged("SellPrice1Detail");
                    RaisePropertyChanged("ColorSell1Detail");
                    IsSell1 = true;
                    RaisePropertyChanged("SellPrice1ColumnStr");
                    RaisePropertyChanged("ProgressValue");
                    RaisePropertyChanged("BuyPercent");
                    RaisePropertyChanged("SellPercent");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsSell1 = false;
                        RaisePropertyChanged("SellPrice1ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Second sell price; it flashes the level-2 sell column through IsSell2.
        /// </summary>
        public string SellPrice2
        {
            get => _sellPrice2;
            set
            {
                if (SetProperty(ref _sellPrice2, value))
                {
                    RaisePropertyChanged("ColorSell2");
                    RaisePropertyChanged("SellPrice2Value");
                    RaisePropertyChanged("SellPrice2ValueStr");
                    IsSell2 = true;
                    RaisePropertyChanged("SellPrice2ColumnStr");
                    RaisePropertyChanged("ColorSell2Detail");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsSell2 = false;
                        RaisePropertyChanged("SellPrice2ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Second sell volume; it flashes the column and refreshes the buy/sell balance.
        /// </summary>
        public string SellQtty2
        {
            get => _sellQtty2;
            set
            {
                if (SetProperty(ref _sellQtty2, value))
                {
                    RaisePropertyChanged("SellQty2Value");
                    RaisePropertyChanged("SellQty2ValueStr");
                    RaisePropertyChanged("SellQty2ValueStrD");
                    IsSell2 = true;
                    RaisePropertyChanged("SellPrice2ColumnStr");
                    RaisePropertyChanged("ProgressValue");
                    RaisePropertyChanged("BuyPercent");
                    RaisePropertyChanged("SellPercent");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsSell2 = false;
                        RaisePropertyChanged("SellPrice2ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Third sell price; it flashes the level-3 sell column through IsSell3.
        /// </summary>
        public string SellPrice3
        {
            get => _sellPrice3;
            set
            {
                if (SetProperty(ref _sellPrice3, value))
                {
                    RaisePropertyChanged("ColorSell3");
                    RaisePropertyChanged("SellPrice3Value");
                    RaisePropertyChanged("SellPrice3ValueStr");
                    IsSell3 = true;
                    RaisePropertyChanged("SellPrice3ColumnStr");
                    RaisePropertyChanged("ColorSell3Detail");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsSell3 = false;
                        RaisePropertyChanged("SellPrice3ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Third sell volume; it flashes the column and refreshes the balance.
        /// </summary>
        public string SellQtty3
        {
            get => _sellQtty3;
            set
            {
                if (SetProperty(ref _sellQtty3, value))
                {
                    RaisePropertyChanged("SellQty3Value");
                    RaisePropertyChanged("SellQty3ValueStr");
                    RaisePropertyChanged("SellQty3ValueStrD");
                    IsSell3 = true;
                    RaisePropertyChanged("SellPrice3ColumnStr");
                    RaisePropertyChanged("ProgressValue");
                    RaisePropertyChanged("BuyPercent");
                    RaisePropertyChanged("SellPercent");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsSell3 = false;
                        RaisePropertyChanged("SellPrice3ColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Fourth sell price; it has no flash and no column string, like BuyPrice4.
        /// </summary>
        public string SellPrice4
        {
            get => _sellPrice4;
            set
            {
                if (SetProperty(ref _sellPrice4, value))
                {
                    RaisePropertyChanged("ColorSell4");
                    RaisePropertyChanged("SellPrice4Value");
                    RaisePropertyChanged("SellPrice4ValueStr");
                }
            }
        }

        /// <summary>
        /// Fourth sell volume; it raises only its own numeric and text views.
        /// </summary>
        public string SellQtty4
        {
            get => _sellQtty4;
            set
            {
                if (SetProperty(ref _sellQtty4, value))
                {
                    RaisePropertyChanged("SellQty4Value");
                    RaisePropertyChanged("SellQty4ValueStr");
                }
            }
        }

        /// <summary>
        /// Opening price; it flashes OpenPriceColumnStr through IsOpen1 and refreshes both open
        /// colors.
        /// </summary>
        public string OpenPrice
        {
            get => _openPrice;
            set
            {
                if (SetProperty(ref _openPrice, value))
                {
                    RaisePropertyChanged("ColorOpen");
                    RaisePropertyChanged("OpenPriceValue");
                    RaisePropertyChanged("OpenPriceValueStr");
                    IsOpen1 = true;
                    RaisePropertyChanged("OpenPriceColumnStr");
                    RaisePropertyChanged("ColorOpenDetail");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsOpen1 = false;
                        RaisePropertyChanged("OpenPriceColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Session high; it flashes the combined high/low column.
        /// </summary>
        public string HighestPrice
        {
            get => _highestPrice;
            set
            {
                if (SetProperty(ref _highestPrice, value))
                {
                    RaisePropertyChanged("ColorHighest");
                    RaisePropertyChanged("HighestPriceValue");
                    RaisePropertyChanged("HighestPriceValueStr");
                    IsHighest = true;
                    RaisePropertyChanged("HighestPriceColumnStr");
                    RaisePropertyChanged("ColorHighestDetail");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsHighest = false;
                        RaisePropertyChanged("HighestPriceColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Session low; it uses IsHighest and HighestPriceColumnStr because the low is shown in the
        /// same combined column as the high.
        /// </summary>
        public string LowestPrice
        {
            get => _lowestPrice;
            set
            {
                if (SetProperty(ref _lowestPrice, value))
                {
                    RaisePropertyChanged("ColorLowest");
                    RaisePropertyChanged("LowestPriceValue");
                    RaisePropertyChanged("LowestPriceValueStr");
                    // A low-price change therefore flashes the whole high/low cell, and the timer
                    // it starts clears the same flag that a high-price change uses.
                    IsHighest = true;
                    RaisePropertyChanged("HighestPriceColumnStr");
                    RaisePropertyChanged("ColorLowestDetail");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsHighest = false;
                        RaisePropertyChanged("HighestPriceColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Average value; it is formatted as a grouped volume, and only AverageValueStr is raised.
        /// </summary>
        public string Average
        {
            get => _average;
            set
            {
                if (SetProperty(ref _average, value))
                {
                    RaisePropertyChanged("AverageValueStr");
                }
            }
        }

        /// <summary>
        /// Room text; it is stored and notified on change, and nothing here derives from it.
        /// </summary>
        public string Room
        {
            get => _room;
            set
            {
                SetProperty(ref _room, value);
            }
        }

        /// <summary>
        /// Foreign buy volume; it flashes the shared foreign column.
        /// </summary>
        public string ForeignBuyQtty
        {
            get => _foreignBuyQtty;
            set
            {
                if (SetProperty(ref _foreignBuyQtty, value))
                {
                    RaisePropertyChanged("ForeignBuyQttyValue");
                    RaisePropertyChanged("ForeignBuyQttyStr");
                    IsForeignBuy = true;
                    RaisePropertyChanged("ForeignBuyColumnStr");
                    RaisePropertyChanged("ForeignBuyQttyValueStr");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsForeignBuy = false;
                        RaisePropertyChanged("ForeignBuyColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Foreign sell volume; it uses the buy-side flag and column, since both volumes share one
        /// cell.
        /// </summary>
        public string ForeignSellQtty
        {
            get => _foreignSellQtty;
            set
            {
                if (SetProperty(ref _foreignSellQtty, value))
                {
                    RaisePropertyChanged("ForeignSellQttyValue");
                    RaisePropertyChanged("ForeignSellQttyStr");
                    IsForeignBuy = true;
                    RaisePropertyChanged("ForeignBuyColumnStr");
                    RaisePropertyChanged("ForeignSellQttyValueStr");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsForeignBuy = false;
                        RaisePropertyChanged("ForeignBuyColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// One glyph per direction: "d" and "f" give a down triangle, "u" and "c" give an up
        /// triangle, and "r", blank and unknown codes give a square.
        /// </summary>
        public string StockIcon
        {
            get
            {
                if (string.IsNullOrEmpty(UpDown))
                    return "■";
                return UpDown.Equals("d") || UpDown.Equals("f") ? "▼" : UpDown.Equals("u") || UpDown.Equals("c") ? "▲" : "■";
            }
        }

        /// <summary>
        /// Same text as BuyPrice1ValueStr; the detail color reads this name to detect session
        /// labels.
        /// </summary>
        public string BuyPrice1Str => GetPrice1(BuyPrice1, BuyPrice1Value, BuyQty1Value);

        public string SellPrice1Str => GetPrice1(SellPrice1, SellPrice1Value, SellQty1Value);

        /// <summary>
        /// Buy share, in percent, of the volume resting on levels 1-3; level 4 is left out.
        /// </summary>
        public double ProgressValue
        {
            get
            {
                var resul = 0d;
                var tongmua = BuyQty1Value + BuyQty2Value + BuyQty3Value;
                var tongban = SellQty1Value + SellQty2Value + SellQty3Value;
                // With no volume on either side, the split is shown as 50/50, which also keeps the
                // division below from being 0/0.
                if (tongmua == 0 && tongban == 0)
                    resul = 50;
                else
                {
                    // Example: buy 300+200+0 = 500 and sell 1500 give 500/2000 = 0.25, so the
                    // result is 25.00. A round trip through ToString and double.Parse comes before
                    // the rounding.
                    resul = Math.Round(double.Parse((tongmua / (tongmua + tongban)).ToString()) * 100d, 2);
                }
                return resul;
            }
        }

        /// <summary>
        /// Formatted with two decimals, so 25 shows as "25.00%".
        /// </summary>
        public string BuyPercent => ProgressValue.ToString("f2", AppSettings.EnglishCultureInfo) + "%";

        /// <summary>
        /// Complement of the buy share: 100 - 25 gives "75.00%", so the two always add up to 100.
        /// </summary>
        public string SellPercent => (100 - ProgressValue).ToString("f2", AppSettings.EnglishCultureInfo) + "%";

        /// <summary>
        /// Example: change "1.2" with reference 24 gives "1.2 (5%)". With no reference price the
        /// percent is blank, and the text becomes "1.2(0%)" with no space.
        /// </summary>
        public string StockChange => !string.IsNullOrEmpty(ChangePricePct) ? ChangePrice + " (" + ChangePricePct + ")" : ChangePrice + "(0%)";

        /// <summary>
        /// Volume of the last match; it flashes the match column, because MatchPriceValueStr shows
        /// this volume on its second line.
        /// </summary>
        public string MatchQty
        {
            get => _matchQty;
            set
            {
                if (SetProperty(ref _matchQty, value))
                {
                    RaisePropertyChanged("MatchQtyValueStr");
                    // ChangeColor reads only UpDown, so this event makes bindings re-read a value
                    // that a volume change alone does not alter.
                    RaisePropertyChanged("ChangeColor");
                    RaisePropertyChanged("MatchPriceValueStr");
                    IsMatched1 = true;
                    RaisePropertyChanged("MatchPriceColumnStr");
                    Device.StartTimer(TimeSpan.FromMilliseconds(time), () =>
                    {
                        IsMatched1 = false;
                        RaisePropertyChanged("MatchPriceColumnStr");
                        return false;
                    });
                }
            }
        }

        /// <summary>
        /// Order-screen color for the match price; it compares against the separately supplied
        /// Order thresholds, not against the string ceiling/reference/floor.
        /// </summary>
        public Color MatchOrderColor
        {
            get
            {
                if (string.IsNullOrEmpty(MatchPrice))
                    return AppSettings.ColorWhite;
                if (MatchPrice.ToUpper().Equals("ATC") || MatchPrice.Equals("ATO"))
                    return AppSettings.ColorWhite;
                if (MatchPriceValue == 0)
                    return AppSettings.ColorWhite;
                // Exact double equality with the threshold values set through CeilingOrder,
                // RefPriceOrder and FloorOrder.
                if (MatchPriceValue == CeilingOrder)
                    return AppSettings.ColorCeilPrice;
                if (MatchPriceValue == RefPriceOrder)
                    return AppSettings.ColorRefPrice;
                if (MatchPriceValue == FloorOrder)
                    return AppSettings.ColorFloorPrice;
                if (MatchPriceValue > RefPriceOrder)
                    return AppSettings.ColorTextPriceUp;
                // Any nonzero price that is neither equal to a threshold nor above the reference
                // ends here; there is no separate unchanged color.
                return AppSettings.ColorTextPriceDown;
            }
        }

        /// <summary>
        /// Order-screen color for level-1 sell; it uses the same threshold ladder as
        /// MatchOrderColor.
        /// </summary>
        public Color SellOrderColor1
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice1))
                    return AppSettings.ColorWhite;
                if (SellPrice1.ToUpper().Equals("ATC") || SellPrice1.ToUpper().Equals("ATO"))
                    return AppSettings.ColorWhite;
                if (SellPrice1Value == 0)
                    return AppSettings.ColorWhite;
                if (SellPrice1Value == CeilingOrder)
                    return AppSettings.ColorCeilPrice;
                if (SellPrice1Value == RefPriceOrder)
                    return AppSettings.ColorRefPrice;
                if (SellPrice1Value == FloorOrder)
                    return AppSettings.ColorFloorPrice;
                if (SellPrice1Value > RefPriceOrder)
                    return AppSettings.ColorTextPriceUp;
                return AppSettings.ColorTextPriceDown;
            }
        }

        /// <summary>
        /// Order-screen color for level-1 buy; it uses the same threshold ladder.
        /// </summary>
        public Color BuyOrderColor1
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice1))
                    return AppSettings.ColorWhite;
                if (BuyPrice1.ToUpper().Equals("ATC") || BuyPrice1.ToUpper().Equals("ATO"))
                    return AppSettings.ColorWhite;
                if (BuyPrice1Value == 0)
                    return AppSettings.ColorWhite;
                if (BuyPrice1Value == CeilingOrder)
                    return AppSettings.ColorCeilPrice;
                if (BuyPrice1Value == RefPriceOrder)
                    return AppSettings.ColorRefPrice;
                if (BuyPrice1Value == FloorOrder)
                    return AppSettings.ColorFloorPrice;
                if (BuyPrice1Value > RefPriceOrder)
                    return AppSettings.ColorTextPriceUp;
                return AppSettings.ColorTextPriceDown;
            }
        }

        /// <summary>
        /// Numeric ceiling for the order ladders, set as a double and not parsed from a string. A
        /// change raises the three order colors.
        /// </summary>
        double _ceilingOrder;
        public double CeilingOrder
        {
            get => _ceilingOrder;
            set
            {
                if (SetProperty(ref _ceilingOrder, value))
                {
                    RaisePropertyChanged("BuyOrderColor1");
                    RaisePropertyChanged("SellOrderColor1");
                    RaisePropertyChanged("MatchOrderColor");
                }
            }
        }

        /// <summary>
        /// Numeric reference for the order ladders; while it is 0, every nonzero price counts as
        /// above it and gets the up color.
        /// </summary>
        double _refPriceOrder;
        public double RefPriceOrder
        {
            get => _refPriceOrder;
            set
            {
                if (SetProperty(ref _refPriceOrder, value))
                {
                    RaisePropertyChanged("BuyOrderColor1");
                    RaisePropertyChanged("SellOrderColor1");
                    RaisePropertyChanged("MatchOrderColor");
                }
            }
        }

        /// <summary>
        /// Numeric floor for the order ladders; a change raises the three order colors.
        /// </summary>
        double _floorOrder;
        public double FloorOrder
        {
            get => _floorOrder;
            set
            {
                if (SetProperty(ref _floorOrder, value))
                {
                    RaisePropertyChanged("BuyOrderColor1");
                    RaisePropertyChanged("SellOrderColor1");
                    RaisePropertyChanged("MatchOrderColor");
                }
            }
        }

        /// <summary>
        /// Level-1 buy price for order entry: raw text or a session label, with no display scaling.
        /// </summary>
        public string BuyPrice1Order
        {
            get
            {
                string result = GetPrice1Order(BuyPrice1, BuyPrice1Value, BuyQty1Value);
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
                // An empty result becomes "0", so an order price field always gets a number-like
                // value.
                return "0";
            }
        }

        public string SellPrice1Order
        {
            get
            {
                string result = GetPrice1Order(SellPrice1, SellPrice1Value, SellQty1Value);
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
                return "0";
            }
        }

        /// <summary>
        /// Same derivation as BuyPrice1Order, but an empty result stays "".
        /// </summary>
        public string BuyPrice1Detail
        {
            get
            {
                return GetPrice1Order(BuyPrice1, BuyPrice1Value, BuyQty1Value);
            }
        }

        public string SellPrice1Detail
        {
            get
            {
                return GetPrice1Order(SellPrice1, SellPrice1Value, SellQty1Value);
            }
        }

        /// <summary>
        /// Counterpart of GetPrice1 that ignores IsDisplayFull and returns the raw price string, so
        /// "12.35" stays "12.35".
        /// </summary>
        private string GetPrice1Order(string price1, double price1Value, double qty1Value)
        {
            if (!string.IsNullOrEmpty(price1))
            {
                if (price1.ToUpper().Equals("ATC") || price1.ToUpper().Equals("ATO"))
                    return price1;
            }

            if (price1Value == 0 && qty1Value > 0)
                switch (StastusMarket)
                {
                    case StatusMarket.Ato:
                        return "ATO";
                    case StatusMarket.Atc:
                        return "ATC";
                }
            // A nonzero price is returned as received; a zero price with no volume, or with a
            // session state other than Ato/Atc, gives "".
            return price1Value != 0 ? price1 : "";
        }

        /// <summary>
        /// Shortens grouped volume text by removing its final character: "12,340" becomes "12,34",
        /// and a single digit such as "7" becomes "". Null or empty input returns null.
        /// </summary>
        private string VolumesReduction(string n)
        {
            if (string.IsNullOrEmpty(n))
                return null;
            return n.Remove(n.Length - 1);
        }

        /// <summary>
        /// Fields, in order: change over percent, the ChangeColor hex, the flash bit (0 while
        /// flashing) and the raw change.
        /// </summary>
        public string ChangePriceColumnStr => ChangePriceStr + "\n" + ChangePricePct + "_" + ChangeColor.ToHex() + "_" + (IsChange1 ? 0 : 1) + "_" + ChangePrice;

        /// <summary>
        /// Code, rights-exercise name (empty when null, by string concatenation), then the two
        /// watchlist colors.
        /// </summary>
        public string StockColumnStr => StockCode + "_" + RighExercName + "_" + ChangeColor.ToHex() + "_" + ChangeColor1.ToHex();

        /// <summary>
        /// Localized ceiling and floor labels on two lines, followed by the two formatted prices.
        /// </summary>
        public string PriceCeilingFloorColumnStr => AppResources.CEIL + "\n" + AppResources.FLOOR + "_" + CeilingValueStr + "_" + FloorPriceValueStr;

        /// <summary>
        /// Price over volume, then the row color hex, then the flash bit; the buy and sell level
        /// columns all use this layout.
        /// </summary>
        public string BuyPrice3ColumnStr => BuyPrice3ValueStr + "\n" + BuyQty3ValueStr + "_" + ColorBuy3.ToHex() + "_" + (IsBuy3 ? 0 : 1);

        public string BuyPrice2ColumnStr => BuyPrice2ValueStr + "\n" + BuyQty2ValueStr + "_" + ColorBuy2.ToHex() + "_" + (IsBuy2 ? 0 : 1);

        public string BuyPrice1ColumnStr => BuyPrice1ValueStr + "\n" + BuyQty1ValueStr + "_" + ColorBuy1.ToHex() + "_" + (IsBuy1 ? 0 : 1);

        /// <summary>
        /// Formatted match text (price and volume), the ChangeColor hex, the flash bit, then the
        /// formatted match text again.
        /// </summary>
        public string MatchPriceColumnStr => MatchPriceValueStr + "_" + ChangeColor.ToHex() + "_" + (IsMatched1 ? 0 : 1) + "_" + MatchPriceValueStr;

        public string SellPrice1ColumnStr => SellPrice1ValueStr + "\n" + SellQty1ValueStr + "_" + ColorSell1.ToHex() + "_" + (IsSell1 ? 0 : 1);

        public string SellPrice2ColumnStr => SellPrice2ValueStr + "\n" + SellQty2ValueStr + "_" + ColorSell2.ToHex() + "_" + (IsSell2 ? 0 : 1);

        public string SellPrice3ColumnStr => SellPrice3ValueStr + "\n" + SellQty3ValueStr + "_" + ColorSell3.ToHex() + "_" + (IsSell3 ? 0 : 1);

        /// <summary>
        /// Formatted total volume and the flash bit.
        /// </summary>
        public string TotalQttyColumnStr => TotalQttyValueStr + "_" + (IsTotalVol1 ? 0 : 1);

        /// <summary>
        /// The flash bit comes before the color here, unlike the order book columns.
        /// </summary>
        public string OpenPriceColumnStr => OpenPriceValueStr + "_" + (IsOpen1 ? 0 : 1) + "_" + ColorOpen.ToHex();

        /// <summary>
        /// High, then low, then their two colors, then the shared IsHighest flash bit.
        /// </summary>
        public string HighestPriceColumnStr => HighestPriceValueStr + "_" + LowestPriceValueStr + "_" + ColorHighest.ToHex() + "_" + ColorLowest.ToHex() + "_" + (IsHighest ? 0 : 1);

        /// <summary>
        /// Foreign buy over foreign sell, both shortened in compact mode, then the shared flash
        /// bit.
        /// </summary>
        public string ForeignBuyColumnStr => ForeignBuyQttyStr + "\n" + ForeignSellQttyStr + "_" + (IsForeignBuy ? 0 : 1);

        /// <summary>
        /// Background colors set from outside; the setters only store the value and notify, and
        /// nothing in this class reads them.
        /// </summary>
        private Color _changeColorBg;

        public Color ChangeColorBg
        {
            get => _changeColorBg;
            set => SetProperty(ref _changeColorBg, value);
        }

        private Color _colorStockCodeBg;

        public Color ColorStockCodeBg
        {
            get => _colorStockCodeBg;
            set => SetProperty(ref _colorStockCodeBg, value);
        }

        private Color _colorMatchQtyBg;

        public Color ColorMatchQtyBg
        {
            get => _colorMatchQtyBg;
            set => SetProperty(ref _colorMatchQtyBg, value);
        }

        private Color _colorTotalQttyBg;

        public Color ColorTotalQttyBg
        {
            get => _colorTotalQttyBg;
            set => SetProperty(ref _colorTotalQttyBg, value);
        }

        private Color _colorBuyBg4;

        public Color ColorBuyBg4
        {
            get => _colorBuyBg4;
            set => SetProperty(ref _colorBuyBg4, value);
        }

        private Color _colorBuyBg3;

        public Color ColorBuyBg3
        {
            get => _colorBuyBg3;
            set => SetProperty(ref _colorBuyBg3, value);
        }

        private Color _colorBuyBg2;

        public Color ColorBuyBg2
        {
            get => _colorBuyBg2;
            set => SetProperty(ref _colorBuyBg2, value);
        }

        private Color _colorBuyBg1;

        public Color ColorBuyBg1
        {
            get => _colorBuyBg1;
            set => SetProperty(ref _colorBuyBg1, value);
        }

        private Color _colorSellBg4;

        public Color ColorSellBg4
        {
            get => _colorSellBg4;
            set => SetProperty(ref _colorSellBg4, value);
        }

        private Color _colorSellBg3;

        public Color ColorSellBg3
        {
            get => _colorSellBg3;
            set => SetProperty(ref _colorSellBg3, value);
        }

        private Color _colorSellBg2;

        public Color ColorSellBg2
        {
            get => _colorSellBg2;
            set => SetProperty(ref _colorSellBg2, value);
        }

        private Color _colorSellBg1;

        public Color ColorSellBg1
        {
            get => _colorSellBg1;
            set => SetProperty(ref _colorSellBg1, value);
        }

        private Color _colorOpenBg;

        public Color ColorOpenBg
        {
            get => _colorOpenBg;
            set => SetProperty(ref _colorOpenBg, value);
        }

        private Color _colorHighestBg;

        public Color ColorHighestBg
        {
            get => _colorHighestBg;
            set => SetProperty(ref _colorHighestBg, value);
        }

        private Color _colorAverageBg;

        public Color ColorAverageBg
        {
            get => _colorAverageBg;
            set => SetProperty(ref _colorAverageBg, value);
        }

        private Color _colorRoomBg;

        public Color ColorRoomBg
        {
            get => _colorRoomBg;
            set => SetProperty(ref _colorRoomBg, value);
        }

        private Color _colorForeignBuyQttyBg;

        public Color ColorForeignBuyQttyBg
        {
            get => _colorForeignBuyQttyBg;
            set => SetProperty(ref _colorForeignBuyQttyBg, value);
        }

        /// <summary>
        /// Fixed width of 60 while the fourth buy volume is visible, and 0 to collapse the column.
        /// </summary>
        public double ColumnBuy4Width
        {
            get { return IsVisibleBuyQty4 ? 60 : 0; }

        }
        public double ColumnRoomWidth
        {
            get { return IsVisibleRoom ? 60 : 0; }

        }
        public double ColumnSell4Width
        {
            get { return IsVisibleSellQty4 ? 60 : 0; }

        }

        /// <summary>
        /// On a change, also raises the matching width property, since the width is computed from
        /// this flag.
        /// </summary>
        private bool _isVisibleBuyQty4;
        public bool IsVisibleBuyQty4
        {
            get => _isVisibleBuyQty4;
            set
            {
                if (SetProperty(ref _isVisibleBuyQty4, value))
                    RaisePropertyChanged("ColumnBuy4Width");
            }
        }

        private bool _isVisibleSellQty4;
        public bool IsVisibleSellQty4
        {
            get => _isVisibleSellQty4;
            set
            {
                if (SetProperty(ref _isVisibleSellQty4, value))
                    RaisePropertyChanged("ColumnSell4Width");
            }
        }

        private bool _isVisibleRoom;
        public bool IsVisibleRoom
        {
            get => _isVisibleRoom;
            set
            {
                if (SetProperty(ref _isVisibleRoom, value))
                    RaisePropertyChanged("ColumnRoomWidth");
            }
        }

        /// <summary>
        /// Width switch for the stock code column.
        /// </summary>
        private bool _isMinWidthStockCodeColumn;
        public bool IsMinWidthStockCodeColumn
        {
            get => _isMinWidthStockCodeColumn;
            set
            {
                // Both dependent events are raised even when the value is unchanged, because the
                // return value of SetProperty is ignored.
                SetProperty(ref _isMinWidthStockCodeColumn, value);
                RaisePropertyChanged("ColumnStockCodeWidth");
                RaisePropertyChanged("StockCodeLayoutBounds");
            }

        }

        /// <summary>
        /// Bounds at the origin, 60 or 80 wide and 43 high, following ColumnStockCodeWidth.
        /// </summary>
        public Rectangle StockCodeLayoutBounds => new Rectangle(new Point(), new Size(ColumnStockCodeWidth, 43));

        /// <summary>
        /// 60 when the narrow layout is on, otherwise 80.
        /// </summary>
        public double ColumnStockCodeWidth
        {
            get => IsMinWidthStockCodeColumn ? 60 : 80;
        }
    }
}
