/*
 * Holds one watchlist row of quote data as strings, exactly as assigned, and turns them into the
 * display strings, colours and column widths that a bound view reads. Most setters store their
 * value through Prism's SetProperty and, only when it changed, re-raise the computed members that
 * read it, because those getters recompute from the fields on every read and cache nothing. Many
 * setters also start a 500 ms flash: a pool task sets a flag, the column string that carries the
 * flag is re-announced on the main thread, and a one-shot timer clears the flag and re-announces
 * the string. Price colours come from comparing each price with the ceiling, reference and floor.
 * IsDisplayFull switches most price texts between the raw string and the value times 1000, and
 * quantity texts between the value divided by 10 and the raw string. The *ColumnStr members pack
 * text, colour hex and the flash digit into one underscore-joined string per grid cell.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.Resources;
using Prism.Mvvm;
using Xamarin.Forms;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// SetProperty from Prism's BindableBase stores the value and raises PropertyChanged only when
    /// the new value differs, returning true in that case. The setters below use that result to
    /// decide whether to re-announce computed members. Computed members must be announced
    /// explicitly with RaisePropertyChanged because a binding has no other way to learn that a
    /// getter's inputs moved.
    /// </summary>
    public class StockPrice2WatchlistDto : BindableBase
    {
        /// <summary>
        /// Backing strings for the quote as assigned. All numeric work goes through the matching
        /// *Value properties, which parse these strings with NumberHelpers.ConvertToDouble on every
        /// read.
        /// </summary>
        private string _matchPrice;
        private string _changePrice;

        /// <summary>
        /// Level-4 buy quantity and price. Unlike levels 1 to 3, level 4 has no flash flag and no
        /// column string, so its setters only re-announce value, text and colour members.
        /// </summary>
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
        /// Backs IsVisibleChange. IsVisibleChangePct is its negation, so exactly one of the two is
        /// true at any moment.
        /// </summary>
        private bool _isVisibleChange;

        private string _upDown;
        /// <summary>
        /// When false, the Str getters show prices as given and quantities divided by 10. When
        /// true, they show prices multiplied by 1000 and quantities as given.
        /// </summary>
        private bool _isDisplayFull;
        private bool _isVisibleBuyQty4;
        private bool _isVisibleSellQty4;
        private bool _isVisibleRoom;
        /// <summary>
        /// Selects 60 instead of 80 for ColumnStockCodeWidth, and so the width of
        /// StockCodeLayoutBounds.
        /// </summary>
        private bool _isMinWidthStockCodeColumn;

        // for effect
        private bool _isForeignBuy;

        /// <summary>
        /// Flash flags. Each is true for about 500 ms after a change and appears as the digit 0 in
        /// its column string (1 otherwise). IsHighest is shared by the highest and the lowest price
        /// because both appear in HighestPriceColumnStr.
        /// </summary>
        private bool _isHighest;
        private bool _isOpen1;
        private bool _isTotalVol1;

        private bool _isSell3;
        private bool _isSell2;
        private bool _isSell1;

        /// <summary>
        /// Set by both ChangePrice and RefPrice. Only the ChangePrice path re-announces
        /// ChangePriceColumnStr around the toggle.
        /// </summary>
        private bool _isChange1;
        /// <summary>
        /// Set by both MatchPrice and MatchQty, because MatchPriceColumnStr shows both values in
        /// one cell.
        /// </summary>
        private bool _isMatched1;
        /// <summary>
        /// IsBuy1 to IsBuy3, like IsSell1 to IsSell3, are each shared by the price and the quantity
        /// of the same level, because one column string shows both. A change to either one raises
        /// the same flag.
        /// </summary>
        private bool _isBuy1;
        private bool _isBuy2;
        private bool _isBuy3;
        /// <summary>
        /// Shared by ForeignBuyQtty and ForeignSellQtty. ForeignBuyColumnStr shows both quantities,
        /// so a change to either flashes that one cell.
        /// </summary>
        public bool IsForeignBuy
        {
            get => _isForeignBuy;
            set => SetProperty(ref _isForeignBuy, value);
        }
        public bool IsHighest
        {
            get => _isHighest;
            set => SetProperty(ref _isHighest, value);
        }
        public bool IsOpen1
        {
            get => _isOpen1;
            set => SetProperty(ref _isOpen1, value);
        }
        public bool IsTotalVol1
        {
            get => _isTotalVol1;
            set => SetProperty(ref _isTotalVol1, value);
        }
        public bool IsSell3
        {
            get => _isSell3;
            set => SetProperty(ref _isSell3, value);
        }
        public bool IsSell2
        {
            get => _isSell2;
            set => SetProperty(ref _isSell2, value);
        }
        public bool IsSell1
        {
            get => _isSell1;
            set => SetProperty(ref _isSell1, value);
        }
        public bool IsChange1
        {
            get => _isChange1;
            set => SetProperty(ref _isChange1, value);
        }
        public bool IsMatched1
        {
            get => _isMatched1;
            set => SetProperty(ref _isMatched1, value);
        }
        public bool IsBuy1
        {
            get => _isBuy1;
            set => SetProperty(ref _isBuy1, value);
        }
        public bool IsBuy2
        {
            get => _isBuy2;
            set => SetProperty(ref _isBuy2, value);
        }
        public bool IsBuy3
        {
            get => _isBuy3;
            set => SetProperty(ref _isBuy3, value);
        }
        /// <summary>
        /// Read only by GetPrice1, to label a level-1 price of zero as ATO or ATC. It is a plain
        /// auto-property, so changing it does not refresh BuyPrice1ValueStr or SellPrice1ValueStr
        /// until a level-1 price or quantity setter, or IsDisplayFull, re-announces them.
        /// </summary>
        public StatusMarket StastusMarket { get; set; }

        private string stockCode;

        public string StockCode
        {
            get { return stockCode; }
            // This setter bypasses SetProperty. It raises no notice for StockCode itself, only for
            // StockColumnStr, which embeds the code, and it raises that notice even when the value
            // is unchanged.
            set
            {
                stockCode = value;
                RaisePropertyChanged(nameof(StockColumnStr));
            }
        }

        /// <summary>
        /// Embedded in StockColumnStr but, as an auto-property, raises nothing. A new name reaches
        /// StockColumnStr the next time StockCode or UpDown is set.
        /// </summary>
        public string RighExercName { get; set; }

        public Dictionary<string, RightExerciseInfoModel> RightExerciseData { get; set; }
        /// <summary>
        /// A one-letter direction code read by ChangeColor and ChangeColor1; the mapping is in
        /// those getters.
        /// </summary>
        public string UpDown
        {
            get { return _upDown; }
            set
            {
                // ChangeColor also feeds MatchPriceColumnStr and ChangePriceColumnStr. Those cells
                // pick up a new direction colour when their own setters flash, not from here.
                if (SetProperty(ref _upDown, value))
                {
                    RaisePropertyChanged(nameof(ChangeColor));
                    RaisePropertyChanged(nameof(ChangeColor1));
                    RaisePropertyChanged(nameof(StockColumnStr));
                }
            }
        }

        /// <summary>
        /// A new match price updates the two-line label at once and flashes the match cell. The
        /// flash flag IsMatched1 is shared with MatchQty.
        /// </summary>
        public string MatchPrice
        {
            get { return _matchPrice; }
            set
            {
                if (SetProperty(ref _matchPrice, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(MatchPriceValue));
                    RaisePropertyChanged(nameof(MatchPriceValueStr));
                    // This flash pattern repeats in many setters. The work runs on a pool task so
                    // the setter returns at once. The flag goes true and the column string is
                    // re-announced on the main thread, so the bound cell redraws with digit 0. A
                    // 500 ms timer then clears the flag and re-announces the string, so the cell
                    // goes back to digit 1.
                    Task.Run(() =>
                    {
                        // SetProperty raises the flag's own PropertyChanged on this pool thread.
                        // Only the column-string notice is marshalled to the main thread.
                        IsMatched1 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(MatchPriceColumnStr));
                        });
                        // Device.StartTimer repeats while its callback returns true, so the false
                        // returned below makes this a single 500 ms shot. Each timer clears the
                        // flag regardless of newer sets. With updates at 0 and 300 ms, the flag
                        // drops at about 500 ms, and the second timer at about 800 ms finds it
                        // already false but still re-announces the cell.
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsMatched1 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(MatchPriceColumnStr));
                            });
                            return false;
                        });
                    });

                }
            }
        }

        /// <summary>
        /// ChangePricePct divides ChangePrice by the reference, so it must be re-announced here.
        /// The column string is refreshed by the flash below.
        /// </summary>
        public string ChangePrice
        {
            get { return _changePrice; }
            set
            {
                if (SetProperty(ref _changePrice, value))
                {
                    RaisePropertyChanged(nameof(ChangePricePct));
                    Task.Run(() =>
                    {
                        IsChange1 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(ChangePriceColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsChange1 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(ChangePriceColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Percentage of the change relative to the reference price, rounded to two decimals.
        /// Change 0.5 with reference 25 gives 100 × 0.5 / 25 = 2, shown as "2%". Change -1.3 with
        /// reference 26.5 gives about -4.9057, rounded to "-4.91%".
        /// </summary>
        public string ChangePricePct
        {
            get
            {
                // A reference that parses to 0 yields an empty string. Without this check the
                // double division would produce infinity or NaN.
                if (RefPriceValue != 0)
                {
                    var ratio = (100 * ChangePriceValue) / RefPriceValue;
                    // Math.Round(double, int) rounds midpoints to even. The "0.###" format then
                    // drops trailing zeros, so 2.50 prints as 2.5 and 2.00 as 2.
                    return Math.Round(ratio, 2).ToString("0.###", AppSettings.EnglishCultureInfo) + "%";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The total quantity has no colour, so only its text and its flash cell are refreshed.
        /// </summary>
        public string TotalQtty
        {
            get { return _totalQtty; }
            set
            {
                if (SetProperty(ref _totalQtty, value))
                {
                    RaisePropertyChanged(nameof(TotalQttyValueStr));
                    Task.Run(() =>
                    {
                        IsTotalVol1 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(TotalQttyColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsTotalVol1 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(TotalQttyColumnStr));
                            });
                            return false;
                        });
                    });

                }
            }
        }

        public string CenterNo { get; set; }

        public string Ceiling
        {
            get { return _ceiling; }
            set
            {
                // Ceiling appears both in its own text and in the combined ceiling/floor cell. The
                // Color* getters compare against it too, but they are re-announced from RefPrice
                // and from each price's own setter, not from here.
                if (SetProperty(ref _ceiling, value))
                {
                    RaisePropertyChanged(nameof(CeilingPriceValue));
                    RaisePropertyChanged(nameof(CeilingValueStr));

                    //for Ceiling/Floor column Stock Stastus Market
                    RaisePropertyChanged(nameof(PriceCeilingFloorColumnStr));
                }
            }
        }

        public string Floor
        {
            get { return _floor; }
            set
            {
                // Same dependents as Ceiling, for the floor. The colour getters are likewise not
                // re-announced when only the floor changes.
                if (SetProperty(ref _floor, value))
                {
                    RaisePropertyChanged(nameof(FloorPriceValue));
                    RaisePropertyChanged(nameof(FloorPriceValueStr));

                    //for Ceiling/Floor column Stock Stastus Market
                    RaisePropertyChanged(nameof(PriceCeilingFloorColumnStr));
                }
            }
        }

        /// <summary>
        /// The reference price feeds ChangePricePct and every price colour. The percentage, the
        /// reference strings and the colour and column strings that depend on the reference are
        /// re-raised here.
        /// </summary>
        public string RefPrice
        {
            get { return _refPrice; }
            set
            {
                if (SetProperty(ref _refPrice, value))
                {
                    RaisePropertyChanged(nameof(RefPriceValue));
                    RaisePropertyChanged(nameof(RefPriceValueStr));
                    RaisePropertyChanged(nameof(ChangePricePct));
                    RaisePropertyChanged(nameof(ChangePriceColumnStr));
                    RaisePropertyChanged(nameof(ColorBuy1));
                    RaisePropertyChanged(nameof(ColorBuy2));
                    RaisePropertyChanged(nameof(ColorBuy3));
                    RaisePropertyChanged(nameof(ColorBuy4));
                    RaisePropertyChanged(nameof(ColorSell1));
                    RaisePropertyChanged(nameof(ColorSell2));
                    RaisePropertyChanged(nameof(ColorSell3));
                    RaisePropertyChanged(nameof(ColorSell4));
                    RaisePropertyChanged(nameof(ColorOpen));
                    RaisePropertyChanged(nameof(ColorHighest));
                    RaisePropertyChanged(nameof(ColorLowest));
                    // Only levels 1 to 3 have column strings. The level-4 colours are announced
                    // above, but no level-4 column exists to re-announce.
                    RaisePropertyChanged(nameof(BuyPrice1ColumnStr));
                    RaisePropertyChanged(nameof(BuyPrice2ColumnStr));
                    RaisePropertyChanged(nameof(BuyPrice3ColumnStr));
                    RaisePropertyChanged(nameof(SellPrice1ColumnStr));
                    RaisePropertyChanged(nameof(SellPrice2ColumnStr));
                    RaisePropertyChanged(nameof(SellPrice3ColumnStr));
                    RaisePropertyChanged(nameof(OpenPriceColumnStr));
                    RaisePropertyChanged(nameof(HighestPriceColumnStr));

                    // The IsChange1 flag is toggled here, but ChangePriceColumnStr is not
                    // re-raised when the flag toggles, so a bound cell sees the flag only if
                    // something else refreshes it within the 500 ms.
                    Task.Run(() =>
                    {
                        IsChange1 = true;
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsChange1 = false;
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Level-4 prices have no flash and no column string, so only the colour, numeric value and
        /// text members are re-announced.
        /// </summary>
        public string BuyPrice4
        {
            get { return _buyPrice4; }
            set
            {
                if (SetProperty(ref _buyPrice4, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorBuy4));
                    RaisePropertyChanged(nameof(BuyPrice4Value));
                    RaisePropertyChanged(nameof(BuyPrice4ValueStr));
                }
            }

        }

        /// <summary>
        /// A quantity affects no colour, so only the numeric value and its text are re-announced.
        /// </summary>
        public string BuyQtty4
        {
            get { return _buyQtty4; }
            set
            {
                if (SetProperty(ref _buyQtty4, value))
                {
                    RaisePropertyChanged(nameof(BuyQty4Value));
                    RaisePropertyChanged(nameof(BuyQty4ValueStr));
                }
            }
        }

        /// <summary>
        /// Flashes the level-3 buy cell. BuyQtty3 raises the same IsBuy3 flag.
        /// </summary>
        public string BuyPrice3
        {
            get { return _buyPrice3; }
            set
            {
                if (SetProperty(ref _buyPrice3, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorBuy3));
                    RaisePropertyChanged(nameof(BuyPrice3Value));
                    RaisePropertyChanged(nameof(BuyPrice3ValueStr));
                    Task.Run(() =>
                    {
                        IsBuy3 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(BuyPrice3ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsBuy3 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(BuyPrice3ColumnStr));
                            });
                            return false;
                        });
                    });

                }
            }
        }

        public string BuyQtty3
        {
            get { return _buyQtty3; }
            set
            {
                // ColorBuy3 reads only BuyPrice3, so the notice below recomputes the same colour.
                // The flash is needed because BuyPrice3ColumnStr also shows this quantity.
                if (SetProperty(ref _buyQtty3, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorBuy3));
                    RaisePropertyChanged(nameof(BuyQty3Value));
                    RaisePropertyChanged(nameof(BuyQty3ValueStr));
                    Task.Run(() =>
                    {
                        IsBuy3 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(BuyPrice3ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsBuy3 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(BuyPrice3ColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Level-2 buy price: re-announces its colour and text, then flashes the level-2 buy cell
        /// shared with BuyQtty2.
        /// </summary>
        public string BuyPrice2
        {
            get { return _buyPrice2; }
            set
            {
                if (SetProperty(ref _buyPrice2, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorBuy2));
                    RaisePropertyChanged(nameof(BuyPrice2Value));
                    RaisePropertyChanged(nameof(BuyPrice2ValueStr));
                    Task.Run(() =>
                    {
                        IsBuy2 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(BuyPrice2ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsBuy2 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(BuyPrice2ColumnStr));
                            });
                            return false;
                        });
                    });

                }
            }
        }

        /// <summary>
        /// The quantity is printed inside BuyPrice2ColumnStr, so a quantity change flashes the
        /// price column through IsBuy2.
        /// </summary>
        public string BuyQtty2
        {
            get { return _buyQtty2; }
            set
            {
                if (SetProperty(ref _buyQtty2, value))
                {
                    RaisePropertyChanged(nameof(BuyQty2Value));
                    RaisePropertyChanged(nameof(BuyQty2ValueStr));
                    Task.Run(() =>
                    {
                        IsBuy2 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(BuyPrice2ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsBuy2 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(BuyPrice2ColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Level-1 buy price: its text comes from GetPrice1, which may replace a zero price with a
        /// session label.
        /// </summary>
        public string BuyPrice1
        {
            get { return _buyPrice1; }
            set
            {
                if (SetProperty(ref _buyPrice1, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorBuy1));
                    RaisePropertyChanged(nameof(BuyPrice1Value));
                    RaisePropertyChanged(nameof(BuyPrice1ValueStr));
                    Task.Run(() =>
                    {
                        IsBuy1 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(BuyPrice1ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsBuy1 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(BuyPrice1ColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        public string BuyQtty1
        {
            get { return _buyQtty1; }
            set
            {
                if (SetProperty(ref _buyQtty1, value))
                {
                    RaisePropertyChanged(nameof(BuyQty1Value));
                    RaisePropertyChanged(nameof(BuyQty1ValueStr));
                    // BuyPrice1ValueStr depends on the quantity too. GetPrice1 shows ATO or ATC
                    // for a zero price only while this quantity is above 0, so a quantity change
                    // can switch the price text.
                    RaisePropertyChanged(nameof(BuyPrice1ValueStr));
                    Task.Run(() =>
                    {
                        IsBuy1 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(BuyPrice1ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsBuy1 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(BuyPrice1ColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Level-1 sell price, handled like BuyPrice1 with its own colour, text and IsSell1 flash.
        /// </summary>
        public string SellPrice1
        {
            get { return _sellPrice1; }
            set
            {
                if (SetProperty(ref _sellPrice1, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorSell1));
                    RaisePropertyChanged(nameof(SellPrice1Value));
                    RaisePropertyChanged(nameof(SellPrice1ValueStr));
                    Task.Run(() =>
                    {
                        IsSell1 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(SellPrice1ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsSell1 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(SellPrice1ColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        public string SellQtty1
        {
            get { return _sellQtty1; }
            set
            {
                if (SetProperty(ref _sellQtty1, value))
                {
                    RaisePropertyChanged(nameof(SellQty1Value));
                    RaisePropertyChanged(nameof(SellQty1ValueStr));
                    // Same reason as on the buy side: a zero sell price is labelled ATO or ATC
                    // only while the sell quantity is positive.
                    RaisePropertyChanged(nameof(SellPrice1ValueStr));
                    Task.Run(() =>
                    {
                        IsSell1 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(SellPrice1ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsSell1 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(SellPrice1ColumnStr));
                            });
                            return false;
                        });
                    });

                }
            }
        }

        /// <summary>
        /// Level-2 sell price: colour, value and text, then the IsSell2 flash shared with
        /// SellQtty2.
        /// </summary>
        public string SellPrice2
        {
            get { return _sellPrice2; }
            set
            {
                if (SetProperty(ref _sellPrice2, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorSell2));
                    RaisePropertyChanged(nameof(SellPrice2Value));
                    RaisePropertyChanged(nameof(SellPrice2ValueStr));
                    Task.Run(() =>
                    {
                        IsSell2 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(SellPrice2ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsSell2 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(SellPrice2ColumnStr));
                            });
                            return false;
                        });
                    });

                }
            }
        }

        /// <summary>
        /// Shown inside SellPrice2ColumnStr, so it flashes the price column through IsSell2.
        /// </summary>
        public string SellQtty2
        {
            get { return _sellQtty2; }
            set
            {
                if (SetProperty(ref _sellQtty2, value))
                {
                    RaisePropertyChanged(nameof(SellQty2Value));
                    RaisePropertyChanged(nameof(SellQty2ValueStr));
                    Task.Run(() =>
                    {
                        IsSell2 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(SellPrice2ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsSell2 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(SellPrice2ColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Level-3 sell price: colour, value and text, then the IsSell3 flash shared with
        /// SellQtty3.
        /// </summary>
        public string SellPrice3
        {
            get { return _sellPrice3; }
            set
            {
                if (SetProperty(ref _sellPrice3, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorSell3));
                    RaisePropertyChanged(nameof(SellPrice3Value));
                    RaisePropertyChanged(nameof(SellPrice3ValueStr));
                    Task.Run(() =>
                    {
                        IsSell3 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(SellPrice3ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsSell3 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(SellPrice3ColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Shown inside SellPrice3ColumnStr, so it flashes the price column through IsSell3.
        /// </summary>
        public string SellQtty3
        {
            get { return _sellQtty3; }
            set
            {
                if (SetProperty(ref _sellQtty3, value))
                {
                    RaisePropertyChanged(nameof(SellQty3Value));
                    RaisePropertyChanged(nameof(SellQty3ValueStr));
                    Task.Run(() =>
                    {
                        IsSell3 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(SellPrice3ColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsSell3 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(SellPrice3ColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Like BuyPrice4, level 4 on the sell side has no flash or column string.
        /// </summary>
        public string SellPrice4
        {
            get { return _sellPrice4; }
            set
            {
                if (SetProperty(ref _sellPrice4, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorSell4));
                    RaisePropertyChanged(nameof(SellPrice4Value));
                    RaisePropertyChanged(nameof(SellPrice4ValueStr));
                }
            }
        }

        /// <summary>
        /// Level-4 sell quantity: only its numeric value and text change.
        /// </summary>
        public string SellQtty4
        {
            get { return _sellQtty4; }
            set
            {
                if (SetProperty(ref _sellQtty4, value))
                {
                    RaisePropertyChanged(nameof(SellQty4Value));
                    RaisePropertyChanged(nameof(SellQty4ValueStr));
                }
            }
        }

        /// <summary>
        /// ColorOpen and OpenPriceColumnStr both read this price. The column string also carries
        /// the colour hex, so the flash re-announcement is what brings a new colour into the cell.
        /// </summary>
        public string OpenPrice
        {
            get { return _openPrice; }
            set
            {
                if (SetProperty(ref _openPrice, value))
                {
                    RaisePropertyChanged(nameof(ColorOpen));
                    RaisePropertyChanged(nameof(OpenPriceValue));
                    RaisePropertyChanged(nameof(OpenPriceValueStr));
                    Task.Run(() =>
                    {
                        IsOpen1 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(OpenPriceColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsOpen1 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(OpenPriceColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// The highest price shares its cell and its IsHighest flag with the lowest price.
        /// </summary>
        public string HighestPrice
        {
            get { return _highestPrice; }
            set
            {
                if (SetProperty(ref _highestPrice, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorHighest));
                    RaisePropertyChanged(nameof(HighestPriceValue));
                    RaisePropertyChanged(nameof(HighestPriceValueStr));
                    Task.Run(() =>
                    {
                        IsHighest = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(HighestPriceColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsHighest = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(HighestPriceColumnStr));
                            });
                            return false;
                        });
                    });

                }
            }
        }

        public string LowestPrice
        {
            get { return _lowestPrice; }
            set
            {
                if (SetProperty(ref _lowestPrice, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ColorLowest));
                    RaisePropertyChanged(nameof(LowestPriceValue));
                    RaisePropertyChanged(nameof(LowestPriceValueStr));
                    Task.Run(() =>
                    {
                        // LowestPrice has no flag or column string of its own. Its text and
                        // ColorLowest are parts of HighestPriceColumnStr, so it flashes that cell
                        // through IsHighest.
                        IsHighest = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(HighestPriceColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsHighest = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(HighestPriceColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// No colour and no flash; AverageValueStr is its only reader.
        /// </summary>
        public string Average
        {
            get { return _average; }
            set
            {
                if (SetProperty(ref _average, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(AverageValueStr));
                }
            }
        }

        public string Room
        {
            get { return _room; }
            set
            {
                // Room is stored and announced on its own. No other member of the class reads it,
                // and the setter ignores the SetProperty result.
                SetProperty(ref _room, value);
            }
        }

        /// <summary>
        /// Re-announces the buy-side numeric value and text, then flashes ForeignBuyColumnStr.
        /// </summary>
        public string ForeignBuyQtty
        {
            get { return _foreignBuyQtty; }
            set
            {
                if (SetProperty(ref _foreignBuyQtty, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ForeignBuyQttyValue));
                    RaisePropertyChanged(nameof(ForeignBuyQttyStr));

                    Task.Run(() =>
                    {
                        IsForeignBuy = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(ForeignBuyColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsForeignBuy = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(ForeignBuyColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        public string ForeignSellQtty
        {
            get { return _foreignSellQtty; }
            set
            {
                if (SetProperty(ref _foreignSellQtty, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(ForeignSellQttyValue));
                    RaisePropertyChanged(nameof(ForeignSellQttyStr));
                    Task.Run(() =>
                    {
                        // The sell quantity uses IsForeignBuy and ForeignBuyColumnStr because that
                        // one cell shows both foreign quantities.
                        IsForeignBuy = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(ForeignBuyColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsForeignBuy = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(ForeignBuyColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// MatchQty feeds its own text, the second line of MatchPriceValueStr and the match cell.
        /// </summary>
        public string MatchQty
        {
            get { return _matchQty; }
            set
            {
                if (SetProperty(ref _matchQty, value))
                {
                    // for label
                    RaisePropertyChanged(nameof(MatchQtyValueStr));
                    RaisePropertyChanged(nameof(ChangeColor));// cho backgroud cua macth qty column
                    // MatchPriceValueStr shows the quantity under the price, so it must be re-read
                    // when only the quantity changes.
                    RaisePropertyChanged(nameof(MatchPriceValueStr));
                    Task.Run(() =>
                    {
                        IsMatched1 = true;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // for property has text_color, bg_color....
                            RaisePropertyChanged(nameof(MatchPriceColumnStr));
                        });
                        Device.StartTimer(TimeSpan.FromMilliseconds(500), () =>
                        {
                            IsMatched1 = false;
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                // for property has text_color, bg_color....
                                RaisePropertyChanged(nameof(MatchPriceColumnStr));
                            });
                            return false;
                        });
                    });
                }
            }
        }

        /// <summary>
        /// Always the opposite of IsVisibleChange. It has no setter and is announced from
        /// IsVisibleChange's setter.
        /// </summary>
        public bool IsVisibleChangePct
        {
            get
            {
                return !_isVisibleChange;
            }
        }
        /// <summary>
        /// Switching this flips which of the change and percentage views is visible; both notices
        /// go out from this single setter.
        /// </summary>
        public bool IsVisibleChange
        {
            get { return _isVisibleChange; }
            set
            {
                if (SetProperty(ref _isVisibleChange, value))
                {
                    RaisePropertyChanged(nameof(IsVisibleChangePct));
                }
            }
        }

        /// <summary>
        /// Maps UpDown to a text colour: "c" gives ColorWatchlistCeil, "u" Up, "r" Ref, "d" Down
        /// and "f" Floor. The switch is case-sensitive, so an upper-case "U" falls to the default.
        /// </summary>
        public Color ChangeColor
        {
            get
            {
                // Null, empty and any unknown code all end at the reference colour.
                if (string.IsNullOrEmpty(UpDown))
                {
                    return ColorConstants.ColorWatchlistRef;
                }

                switch (UpDown)
                {
                    case "c":
                        return ColorConstants.ColorWatchlistCeil;
                    case "u":
                        return ColorConstants.ColorWatchlistUp;
                    case "r":
                        return ColorConstants.ColorWatchlistRef;
                    case "d":
                        return ColorConstants.ColorWatchlistDown;
                    case "f":
                        return ColorConstants.ColorWatchlistFloor;
                    default:
                        return ColorConstants.ColorWatchlistRef;
                }

            }
        }

        /// <summary>
        /// The members ending in Bg are assigned from outside, and no getter in this class computes
        /// them. Each has a public field beside its notifying property, and writing the field
        /// rather than the property raises no PropertyChanged.
        /// </summary>
        public Color _changeColorBg;

        public Color ChangeColorBg
        {
            get { return _changeColorBg;}
            set { SetProperty(ref _changeColorBg, value); }
        }
        public Color _colorStockCodeBg;

        public Color ColorStockCodeBg
        {
            get { return _colorStockCodeBg; }
            set { SetProperty(ref _colorStockCodeBg, value); }
        }

        public Color _colorMatchQtyBg;

        public Color ColorMatchQtyBg
        {
            get { return _colorMatchQtyBg; }
            set { SetProperty(ref _colorMatchQtyBg, value); }
        }
        public Color _colorTotalQttyBg;

        public Color ColorTotalQttyBg
        {
            get { return _colorTotalQttyBg; }
            set { SetProperty(ref _colorTotalQttyBg, value); }
        }

        /// <summary>
        /// Second colour of the stock cell: ColorWhite only for the "d" code, and ColorWatchlistBg
        /// for every other code and for null or empty. StockColumnStr carries it as its last part.
        /// </summary>
        public Color ChangeColor1
        {
            get
            {
                if (string.IsNullOrEmpty(UpDown))
                {
                    return ColorConstants.ColorWatchlistBg;
                }
                else
                {
                    switch (UpDown)
                    {
                        case "c":
                        case "u":
                        case "r":
                        case "f":
                            // change bg color
                            return ColorConstants.ColorWatchlistBg;
                        case "d":
                            // change bg color
                            return AppSettings.ColorWhite;
                        default:
                            return ColorConstants.ColorWatchlistBg;
                    }
                }
            }
        }

        // for seft change text_color, bg_color
        public Color ColorBuy4
        {
            get
            {
                // An empty price, or one that parses to 0, is painted white and skips the
                // comparisons. This ordered rule is repeated in every price Color* getter.
                if (string.IsNullOrEmpty(BuyPrice4) || BuyPrice4Value == 0)
                    return AppSettings.ColorWhite;

                // The checks run in order: ceiling, reference, floor, above reference, below
                // reference. With reference 25, ceiling 26.7 and floor 23.3, a price of 26.7 is
                // Ceil rather than Up, 25.5 is Up, 24 is Down and 23.3 is Floor. The final else is
                // reached only when no comparison holds, as with NaN.
                if (BuyPrice4Value == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (BuyPrice4Value == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (BuyPrice4Value == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (BuyPrice4Value > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (BuyPrice4Value < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }

        public Color _colorBuyBg4;

        public Color ColorBuyBg4
        {
            get { return _colorBuyBg4; }
            set { SetProperty(ref _colorBuyBg4, value); }
        }

        public Color ColorBuy3
        {
            get
            {
                // Same ordered rule for level 3. If the reference, ceiling and floor all parse to
                // 0, every positive price here takes the Up colour.
                if (string.IsNullOrEmpty(BuyPrice3) || BuyPrice3Value == 0)
                    return AppSettings.ColorWhite;

                if (BuyPrice3Value == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (BuyPrice3Value == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (BuyPrice3Value == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (BuyPrice3Value > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (BuyPrice3Value < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }
        public Color _colorBuyBg3;

        public Color ColorBuyBg3
        {
            get { return _colorBuyBg3; }
            set { SetProperty(ref _colorBuyBg3, value); }
        }

        public Color ColorBuy2
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice2) || BuyPrice2Value == 0)
                    return AppSettings.ColorWhite;

                if (BuyPrice2Value == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (BuyPrice2Value == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (BuyPrice2Value == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (BuyPrice2Value > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (BuyPrice2Value < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }
        public Color _colorBuyBg2;

        public Color ColorBuyBg2
        {
            get { return _colorBuyBg2; }
            set { SetProperty(ref _colorBuyBg2, value); }
        }

        public Color ColorBuy1
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice1))
                    return AppSettings.ColorWhite;
                // A literal ATC or ATO in the price field, in any letter case, is painted white
                // before any numeric use, so the session label never reaches the comparisons.
                if (BuyPrice1.ToUpper().Equals("ATC") || BuyPrice1.ToUpper().Equals("ATO"))
                    return AppSettings.ColorWhite;
                // A price that parses to 0 is also white. GetPrice1 may still print ATO or ATC for
                // it while the quantity is positive.
                if (BuyPrice1Value == 0)
                    return AppSettings.ColorWhite;

                if (BuyPrice1Value == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (BuyPrice1Value == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (BuyPrice1Value == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (BuyPrice1Value > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (BuyPrice1Value < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }
        public Color _colorBuyBg1;

        public Color ColorBuyBg1
        {
            get { return _colorBuyBg1; }
            set { SetProperty(ref _colorBuyBg1, value); }
        }

        public Color ColorSell4
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice4) || SellPrice4Value == 0)
                    return AppSettings.ColorWhite;

                if (SellPrice4Value == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (SellPrice4Value == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (SellPrice4Value == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (SellPrice4Value > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (SellPrice4Value < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }
        public Color _colorSellBg4;

        public Color ColorSellBg4
        {
            get { return _colorSellBg4; }
            set { SetProperty(ref _colorSellBg4, value); }
        }

        public Color ColorSell3
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice3) || SellPrice3Value == 0)
                    return AppSettings.ColorWhite;

                if (SellPrice3Value == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (SellPrice3Value == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (SellPrice3Value == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (SellPrice3Value > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (SellPrice3Value < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }
        public Color _colorSellBg3;

        public Color ColorSellBg3
        {
            get { return _colorSellBg3; }
            set { SetProperty(ref _colorSellBg3, value); }
        }

        public Color ColorSell2
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice2) || SellPrice2Value == 0)
                    return AppSettings.ColorWhite;

                if (SellPrice2Value == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (SellPrice2Value == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (SellPrice2Value == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (SellPrice2Value > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (SellPrice2Value < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }
        public Color _colorSellBg2;

        public Color ColorSellBg2
        {
            get { return _colorSellBg2; }
            set { SetProperty(ref _colorSellBg2, value); }
        }

        public Color ColorSell1
        {
            get
            {
                // Unlike ColorBuy1, the empty check and the label check share one condition here;
                // the outcome for each input is the same.
                if (string.IsNullOrEmpty(SellPrice1) || (SellPrice1.ToUpper().Equals("ATC") || SellPrice1.ToUpper().Equals("ATO")))
                    return AppSettings.ColorWhite;
                if (SellPrice1Value == 0)
                {
                    return AppSettings.ColorWhite;
                }
                if (SellPrice1Value == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (SellPrice1Value == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (SellPrice1Value == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (SellPrice1Value > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (SellPrice1Value < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }
        public Color _colorSellBg1;

        public Color ColorSellBg1
        {
            get { return _colorSellBg1; }
            set { SetProperty(ref _colorSellBg1, value); }
        }

        public Color ColorOpen
        {
            get
            {
                // Same ordered rule for the open price. OpenPriceColumnStr embeds the result after
                // its flash digit.
                if (string.IsNullOrEmpty(OpenPrice) || OpenPriceValue == 0)
                    return AppSettings.ColorWhite;
                if (OpenPriceValue == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (OpenPriceValue == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (OpenPriceValue == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (OpenPriceValue > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (OpenPriceValue < RefPriceValue)
                    return AppSettings.ColorWatchlistDown;
                else
                    return AppSettings.ColorWatchlistRef;

            }
        }

        public Color _colorOpenBg;

        public Color ColorOpenBg
        {
            get { return _colorOpenBg; }
            set { SetProperty(ref _colorOpenBg, value); }
        }

        public Color ColorHighest
        {
            get
            {
                // The highest and lowest colours both go into HighestPriceColumnStr, highest
                // first.
                if (string.IsNullOrEmpty(HighestPrice) || HighestPriceValue == 0)
                    return AppSettings.ColorWhite;
                if (HighestPriceValue == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (HighestPriceValue == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (HighestPriceValue == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (HighestPriceValue > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (HighestPriceValue < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }

        public Color _colorHighestBg;

        public Color ColorHighestBg
        {
            get { return _colorHighestBg; }
            set { SetProperty(ref _colorHighestBg, value); }
        }

        public Color ColorLowest
        {
            get
            {
                // The lowest price follows the same ordered rule. Its colour is refreshed in the
                // cell whenever HighestPriceColumnStr is re-announced.
                if (string.IsNullOrEmpty(LowestPrice) || LowestPriceValue == 0)
                    return AppSettings.ColorWhite;
                if (LowestPriceValue == CeilingPriceValue)
                    return ColorConstants.ColorWatchlistCeil;
                else if (LowestPriceValue == RefPriceValue)
                    return ColorConstants.ColorWatchlistRef;
                else if (LowestPriceValue == FloorPriceValue)
                    return ColorConstants.ColorWatchlistFloor;
                else if (LowestPriceValue > RefPriceValue)
                    return ColorConstants.ColorWatchlistUp;
                else if (LowestPriceValue < RefPriceValue)
                    return ColorConstants.ColorWatchlistDown;
                else
                    return ColorConstants.ColorWatchlistRef;

            }
        }

        public Color _colorAverageBg;

        public Color ColorAverageBg
        {
            get { return _colorAverageBg; }
            set { SetProperty(ref _colorAverageBg, value); }
        }

        public Color _colorRoomBg;

        public Color ColorRoomBg
        {
            get { return _colorRoomBg; }
            set { SetProperty(ref _colorRoomBg, value); }
        }

        public Color _colorForeignBuyQttyBg;

        public Color ColorForeignBuyQttyBg
        {
            get { return _colorForeignBuyQttyBg; }
            set { SetProperty(ref _colorForeignBuyQttyBg, value); }
        }

        /// <summary>
        /// 60 while the level-4 buy column is shown and 0 to collapse it. IsVisibleBuyQty4's setter
        /// re-announces this width.
        /// </summary>
        public double ColumnBuy4Width
        {
            get
            {
                return IsVisibleBuyQty4 ? 60 : 0;
            }
        }

        /// <summary>
        /// 60 or 0 for the Room column, driven by IsVisibleRoom.
        /// </summary>
        public double ColumnRoomWidth
        {
            get
            {
                return IsVisibleRoom ? 60 : 0;
            }
        }

        /// <summary>
        /// 60 or 0 for the level-4 sell column, driven by IsVisibleSellQty4.
        /// </summary>
        public double ColumnSell4Width
        {
            get
            {
                return IsVisibleSellQty4 ? 60 : 0;
            }
        }

        public bool IsVisibleBuyQty4
        {
            get { return _isVisibleBuyQty4; }
            set
            {
                if (SetProperty(ref _isVisibleBuyQty4, value))
                {
                    RaisePropertyChanged(nameof(ColumnBuy4Width));
                }
            }
        }

        public bool IsVisibleSellQty4
        {
            get { return _isVisibleSellQty4; }
            set
            {
                if (SetProperty(ref _isVisibleSellQty4, value))
                {
                    RaisePropertyChanged(nameof(ColumnSell4Width));
                }
            }
        }

        public bool IsVisibleRoom
        {
            get { return _isVisibleRoom; }
            set
            {
                if (SetProperty(ref _isVisibleRoom, value))
                {
                    RaisePropertyChanged(nameof(ColumnRoomWidth));
                }
            }
        }

        public bool IsMinWidthStockCodeColumn
        {
            get { return _isMinWidthStockCodeColumn; }
            set
            {
                // This setter ignores the SetProperty result, so both notices below fire on every
                // assignment, even when the value is unchanged.
                SetProperty(ref _isMinWidthStockCodeColumn, value);
                RaisePropertyChanged(nameof(ColumnStockCodeWidth));
                RaisePropertyChanged(nameof(StockCodeLayoutBounds));
            }
        }

        /// <summary>
        /// Layout rectangle for the stock-code cell at the origin, 43 high and as wide as
        /// ColumnStockCodeWidth: 60 × 43 in the narrow mode and 80 × 43 otherwise. A new Rectangle
        /// is built on every read.
        /// </summary>
        public Rectangle StockCodeLayoutBounds => new Rectangle(new Point(0, 0), new Size(ColumnStockCodeWidth, 43));

        public double ColumnStockCodeWidth
        {
            get
            {
                return IsMinWidthStockCodeColumn ? 60 : 80;
            }
        }

        /// <summary>
        /// Numeric views of the raw strings, parsed afresh on every read. Nothing caches them, so
        /// each Color* or Str getter parses several strings every time it runs.
        /// </summary>
        public double MatchPriceValue => NumberHelpers.ConvertToDouble(MatchPrice);

        public double CeilingPriceValue => NumberHelpers.ConvertToDouble(Ceiling);

        public double RefPriceValue => NumberHelpers.ConvertToDouble(RefPrice);

        public double FloorPriceValue => NumberHelpers.ConvertToDouble(Floor);

        public double BuyPrice1Value => NumberHelpers.ConvertToDouble(BuyPrice1);

        public double BuyPrice2Value => NumberHelpers.ConvertToDouble(BuyPrice2);

        public double BuyPrice3Value => NumberHelpers.ConvertToDouble(BuyPrice3);

        public double BuyPrice4Value => NumberHelpers.ConvertToDouble(BuyPrice4);

        public double SellPrice1Value => NumberHelpers.ConvertToDouble(SellPrice1);

        public double SellPrice2Value => NumberHelpers.ConvertToDouble(SellPrice2);

        public double SellPrice3Value => NumberHelpers.ConvertToDouble(SellPrice3);

        public double SellPrice4Value => NumberHelpers.ConvertToDouble(SellPrice4);

        public double LowestPriceValue => NumberHelpers.ConvertToDouble(LowestPrice);

        public double HighestPriceValue => NumberHelpers.ConvertToDouble(HighestPrice);

        /// <summary>
        /// May be negative; ChangePricePct keeps that sign in its result.
        /// </summary>
        public double ChangePriceValue => NumberHelpers.ConvertToDouble(ChangePrice);

        public double OpenPriceValue => NumberHelpers.ConvertToDouble(OpenPrice);

        /// <summary>
        /// Quantities in the same units as their raw strings. The Str getters divide them by 10 in
        /// compact mode.
        /// </summary>
        public double BuyQty1Value => NumberHelpers.ConvertToDouble(BuyQtty1);

        public double BuyQty2Value => NumberHelpers.ConvertToDouble(BuyQtty2);

        public double BuyQty3Value => NumberHelpers.ConvertToDouble(BuyQtty3);

        public double BuyQty4Value => NumberHelpers.ConvertToDouble(BuyQtty4);

        public double SellQty1Value => NumberHelpers.ConvertToDouble(SellQtty1);

        public double SellQty2Value => NumberHelpers.ConvertToDouble(SellQtty2);

        public double SellQty3Value => NumberHelpers.ConvertToDouble(SellQtty3);

        public double SellQty4Value => NumberHelpers.ConvertToDouble(SellQtty4);

        public double ForeignBuyQttyValue => NumberHelpers.ConvertToDouble(ForeignBuyQtty);

        public double ForeignSellQttyValue => NumberHelpers.ConvertToDouble(ForeignSellQtty);

        /// <summary>
        /// Toggling this re-raises the …Str members that read it.
        /// </summary>
        public bool IsDisplayFull
        {
            get => _isDisplayFull;
            set
            {
                // ChangePriceColumnStr, StockColumnStr and the Color* members are not in this list
                // because none of them reads IsDisplayFull.
                if (SetProperty(ref _isDisplayFull, value))
                {
                    RaisePropertyChanged(nameof(CeilingValueStr));
                    RaisePropertyChanged(nameof(FloorPriceValueStr));
                    RaisePropertyChanged(nameof(MatchPriceValueStr));
                    RaisePropertyChanged(nameof(MatchQtyValueStr));
                    RaisePropertyChanged(nameof(TotalQttyValueStr));
                    RaisePropertyChanged(nameof(RefPriceValueStr));
                    RaisePropertyChanged(nameof(BuyPrice1ValueStr));
                    RaisePropertyChanged(nameof(BuyPrice2ValueStr));
                    RaisePropertyChanged(nameof(BuyPrice3ValueStr));
                    RaisePropertyChanged(nameof(BuyPrice4ValueStr));
                    RaisePropertyChanged(nameof(SellPrice1ValueStr));
                    RaisePropertyChanged(nameof(SellPrice2ValueStr));
                    RaisePropertyChanged(nameof(SellPrice3ValueStr));
                    RaisePropertyChanged(nameof(SellPrice4ValueStr));
                    RaisePropertyChanged(nameof(LowestPriceValueStr));
                    RaisePropertyChanged(nameof(HighestPriceValueStr));
                    RaisePropertyChanged(nameof(OpenPriceValueStr));
                    RaisePropertyChanged(nameof(AverageValueStr));
                    RaisePropertyChanged(nameof(BuyQty1ValueStr));
                    RaisePropertyChanged(nameof(BuyQty2ValueStr));
                    RaisePropertyChanged(nameof(BuyQty3ValueStr));
                    RaisePropertyChanged(nameof(BuyQty4ValueStr));
                    RaisePropertyChanged(nameof(SellQty1ValueStr));
                    RaisePropertyChanged(nameof(SellQty2ValueStr));
                    RaisePropertyChanged(nameof(SellQty3ValueStr));
                    RaisePropertyChanged(nameof(SellQty4ValueStr));
                    RaisePropertyChanged(nameof(ForeignBuyQttyStr));
                    RaisePropertyChanged(nameof(ForeignSellQttyStr));
                    RaisePropertyChanged(nameof(PriceCeilingFloorColumnStr));
                    RaisePropertyChanged(nameof(BuyPrice1ColumnStr));
                    RaisePropertyChanged(nameof(BuyPrice2ColumnStr));
                    RaisePropertyChanged(nameof(BuyPrice3ColumnStr));
                    RaisePropertyChanged(nameof(MatchPriceColumnStr));
                    RaisePropertyChanged(nameof(SellPrice1ColumnStr));
                    RaisePropertyChanged(nameof(SellPrice2ColumnStr));
                    RaisePropertyChanged(nameof(SellPrice3ColumnStr));
                    RaisePropertyChanged(nameof(TotalQttyColumnStr));
                    RaisePropertyChanged(nameof(OpenPriceColumnStr));
                    RaisePropertyChanged(nameof(HighestPriceColumnStr));
                    RaisePropertyChanged(nameof(ForeignBuyColumnStr));
                }
            }
        }

        /// <summary>
        /// Empty when the ceiling parses to 0. Compact mode returns the string as received. Full
        /// mode scales by 1000, so 26.7 becomes 26700, formatted with N0 and the group separator of
        /// AppSettings.EnglishCultureInfo.
        /// </summary>
        public string CeilingValueStr
        {
            get
            {
                if (CeilingPriceValue != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return Ceiling;
                    }

                    // N0 prints no decimals, so any digits past three decimal places are rounded
                    // away: 26.7004 × 1000 prints as 26700.
                    return (CeilingPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }

                return "";
            }
        }

        public string FloorPriceValueStr
        {
            get
            {
                if (FloorPriceValue != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return Floor;
                    }

                    return (FloorPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }

                return "";
            }
        }

        /// <summary>
        /// Two lines, price over quantity, shown only when the match price parses to non-zero.
        /// Compact mode keeps the price as given and divides the quantity by 10; full mode scales
        /// the price by 1000 and keeps the quantity as given. For price 25.5 and quantity 12340,
        /// compact gives 25.5 over 1,234 and full gives 25,500 over 12340, with separators from the
        /// culture used.
        /// </summary>
        public string MatchPriceValueStr
        {
            get
            {
                if (MatchPriceValue != 0)
                {
                    if (!IsDisplayFull)
                    {
                        // MatchQty is parsed inline here because the class has no numeric property
                        // for it.
                        return MatchPrice + Environment.NewLine + (NumberHelpers.ConvertToDouble(MatchQty) / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return (MatchPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo) + Environment.NewLine + MatchQty;
                }

                return "";
            }
        }

        /// <summary>
        /// Empty for a quantity that parses to 0. Otherwise compact mode shows a tenth (12340
        /// becomes 1,234) and full mode shows the raw string.
        /// </summary>
        public string MatchQtyValueStr
        {
            get
            {
                if (NumberHelpers.ConvertToDouble(MatchQty) != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (NumberHelpers.ConvertToDouble(MatchQty) / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return MatchQty;
                }

                return "";
            }
        }

        /// <summary>
        /// Same quantity rule for the total: compact mode shows a tenth, full mode shows the string
        /// as received, and zero shows nothing.
        /// </summary>
        public string TotalQttyValueStr
        {
            get
            {
                if (NumberHelpers.ConvertToDouble(TotalQtty) != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (NumberHelpers.ConvertToDouble(TotalQtty) / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return TotalQtty;
                }

                return "";
            }
        }

        /// <summary>
        /// Same price rule for the reference: the raw string in compact mode, the value times 1000
        /// in full mode, and empty when it parses to 0.
        /// </summary>
        public string RefPriceValueStr
        {
            get
            {
                if (RefPriceValue != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return RefPrice;
                    }

                    return (RefPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                }

                return "";
            }
        }

        /// <summary>
        /// Level-1 buy and sell texts share GetPrice1, so both sides follow the same ATO/ATC
        /// labelling.
        /// </summary>
        public string BuyPrice1ValueStr => GetPrice1(BuyPrice1, BuyPrice1Value, BuyQty1Value);

        /// <summary>
        /// Builds a level-1 price text in order: empty input gives an empty string; a literal ATC
        /// or ATO passes through; a zero price with a positive quantity gives the session label
        /// from StastusMarket; a non-zero price gives the raw string or the value times 1000
        /// depending on IsDisplayFull; anything else gives an empty string. For price 0, quantity
        /// 500 and status Atc the result is ATC, and with any other status it is empty.
        /// </summary>
        private string GetPrice1(string price1, double price1Value, double qty1Value)
        {
            if (string.IsNullOrEmpty(price1))
            {
                return "";
            }
            // The comparison ignores case, but the label is returned as written, so "atc" stays
            // "atc".
            if (price1.ToUpper().Equals("ATC") || price1.ToUpper().Equals("ATO"))
            {
                return price1;
            }

            // Only Ato and Atc produce a label. Every other status falls through, and because the
            // price is 0 the method ends with an empty string.
            if (price1Value == 0 && qty1Value > 0)
            {
                switch (StastusMarket)
                {
                    case StatusMarket.Ato:
                        return "ATO";
                    case StatusMarket.Atc:
                        return "ATC";
                }
            }

            // From here on the price is numeric and non-zero, so only the display mode decides the
            // text.
            if (price1Value != 0)
            {
                if (!IsDisplayFull)
                {
                    return price1;
                }

                return (price1Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
            }

            return "";
        }

        public string BuyPrice2ValueStr
        {
            get
            {
                // The empty check runs before the numeric one, so an empty price never reaches the
                // parse inside BuyPrice2Value. A price that parses to 0 also shows nothing.
                if (string.IsNullOrEmpty(BuyPrice2))
                {
                    return "";
                }
                else
                {
                    if (BuyPrice2Value != 0)
                    {
                        if (!IsDisplayFull)
                        {
                            return BuyPrice2;
                        }
                        return (BuyPrice2Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                    }

                    return "";
                }
            }
        }

        /// <summary>
        /// Level-3 buy text, with the same empty, zero, compact and full cases as level 2.
        /// </summary>
        public string BuyPrice3ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice3))
                {
                    return "";
                }
                else
                {
                    if (BuyPrice3Value != 0)
                    {
                        if (!IsDisplayFull)
                        {
                            return BuyPrice3;
                        }
                        return (BuyPrice3Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                    }

                    return "";
                }
            }
        }

        /// <summary>
        /// Level-4 buy text; it is re-announced by IsDisplayFull but appears in no column string.
        /// </summary>
        public string BuyPrice4ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(BuyPrice4))
                {
                    return "";
                }
                else
                {
                    if (BuyPrice4Value != 0)
                    {
                        if (!IsDisplayFull)
                        {
                            return BuyPrice4;
                        }
                        return (BuyPrice4Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                    }

                    return "";
                }
            }
        }

        /// <summary>
        /// Same rules as BuyPrice1ValueStr, fed with the sell price and the sell quantity.
        /// </summary>
        public string SellPrice1ValueStr => GetPrice1(SellPrice1, SellPrice1Value, SellQty1Value);

        /// <summary>
        /// Level-2 to level-4 sell texts repeat the buy-side pattern with their own fields.
        /// </summary>
        public string SellPrice2ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice2))
                {
                    return "";
                }
                else
                {
                    if (SellPrice2Value != 0)
                    {
                        if (!IsDisplayFull)
                        {
                            return SellPrice2;
                        }
                        return (SellPrice2Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                    }

                    return "";
                }
            }
        }

        public string SellPrice3ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice3))
                {
                    return "";
                }
                else
                {
                    if (SellPrice3Value != 0)
                    {
                        if (!IsDisplayFull)
                        {
                            return SellPrice3;
                        }
                        return (SellPrice3Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                    }

                    return "";
                }
            }
        }

        public string SellPrice4ValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(SellPrice4))
                {
                    return "";
                }
                else
                {
                    if (SellPrice4Value != 0)
                    {
                        if (!IsDisplayFull)
                        {
                            return SellPrice4;
                        }
                        return (SellPrice4Value * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                    }

                    return "";
                }
            }
        }

        /// <summary>
        /// The lowest-price text is the second part of HighestPriceColumnStr.
        /// </summary>
        public string LowestPriceValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(LowestPrice))
                {
                    return "";
                }
                else
                {
                    if (LowestPriceValue != 0)
                    {
                        if (!IsDisplayFull)
                        {
                            return LowestPrice;
                        }
                        return (LowestPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                    }

                    return "";
                }
            }
        }

        public string HighestPriceValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(HighestPrice))
                {
                    return "";
                }
                else
                {
                    if (HighestPriceValue != 0)
                    {
                        if (!IsDisplayFull)
                        {
                            return HighestPrice;
                        }
                        return (HighestPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                    }

                    return "";
                }
            }
        }

        /// <summary>
        /// The open-price text is the first part of OpenPriceColumnStr.
        /// </summary>
        public string OpenPriceValueStr
        {
            get
            {
                if (string.IsNullOrEmpty(OpenPrice))
                {
                    return "";
                }
                else
                {
                    if (OpenPriceValue != 0)
                    {
                        if (!IsDisplayFull)
                        {
                            return OpenPrice;
                        }
                        return (OpenPriceValue * 1000).ToString("N0", AppSettings.EnglishCultureInfo);
                    }

                    return "";
                }
            }
        }

        /// <summary>
        /// Average follows the quantity rule, not the price rule: compact mode divides it by 10 and
        /// full mode returns it as given.
        /// </summary>
        public string AverageValueStr
        {
            get
            {
                if (NumberHelpers.ConvertToDouble(Average) != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (NumberHelpers.ConvertToDouble(Average) / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return Average;
                }

                return "";
            }
        }

        /// <summary>
        /// Level-1 buy quantity: 5000 shows as 500 in compact mode and as the raw "5000" in full
        /// mode. A zero quantity leaves the cell's second line empty.
        /// </summary>
        public string BuyQty1ValueStr
        {
            get
            {
                if (BuyQty1Value != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (BuyQty1Value / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return BuyQtty1;
                }

                return "";
            }
        }

        public string BuyQty2ValueStr
        {
            get
            {
                if (BuyQty2Value != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (BuyQty2Value / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return BuyQtty2;
                }

                return "";
            }
        }

        public string BuyQty3ValueStr
        {
            get
            {
                if (BuyQty3Value != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (BuyQty3Value / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return BuyQtty3;
                }

                return "";
            }
        }

        public string BuyQty4ValueStr
        {
            get
            {
                if (BuyQty4Value != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (BuyQty4Value / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return BuyQtty4;
                }

                return "";
            }
        }

        public string SellQty1ValueStr
        {
            get
            {
                if (SellQty1Value != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (SellQty1Value / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return SellQtty1;
                }

                return "";
            }
        }

        public string SellQty2ValueStr
        {
            get
            {
                if (SellQty2Value != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (SellQty2Value / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return SellQtty2;
                }

                return "";
            }
        }

        public string SellQty3ValueStr
        {
            get
            {
                if (SellQty3Value != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (SellQty3Value / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return SellQtty3;
                }

                return "";
            }
        }

        public string SellQty4ValueStr
        {
            get
            {
                if (SellQty4Value != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (SellQty4Value / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return SellQtty4;
                }

                return "";
            }
        }

        /// <summary>
        /// Foreign quantities follow the same tenth-or-raw rule. They are joined buy over sell in
        /// ForeignBuyColumnStr.
        /// </summary>
        public string ForeignBuyQttyStr
        {
            get
            {
                if (ForeignBuyQttyValue != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (ForeignBuyQttyValue / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return ForeignBuyQtty;
                }

                return "";
            }
        }

        public string ForeignSellQttyStr
        {
            get
            {
                if (ForeignSellQttyValue != 0)
                {
                    if (!IsDisplayFull)
                    {
                        return (ForeignSellQttyValue / 10).ToString("N0", AppSettings.EnglishCultureInfo);
                    }
                    return ForeignSellQtty;
                }

                return "";
            }
        }

        /// <summary>
        /// Four parts joined by underscores: code, RighExercName, the ChangeColor hex and the
        /// ChangeColor1 hex. An underscore inside the code or name cannot be told apart from the
        /// separators.
        /// </summary>
        public string StockColumnStr
        {
            get
            {
                return StockCode + "_" + RighExercName + "_" + ChangeColor.ToHex() + "_" + ChangeColor1.ToHex();
            }
        }

        /// <summary>
        /// The CEIL and FLOOR labels from AppResources on two lines, then the two values, all
        /// joined by underscores. An empty value still leaves its separator, so a floor of 0 ends
        /// the string with a trailing underscore.
        /// </summary>
        public string PriceCeilingFloorColumnStr => $"{AppResources.CEIL}\n{AppResources.FLOOR}_{CeilingValueStr}_{FloorPriceValueStr}";

        /// <summary>
        /// Layout shared by the buy and sell cells of levels 1 to 3: price over quantity, then the
        /// colour hex, then the flash digit. For example: 25.5, a newline, 1,234, an underscore,
        /// the hex, and 0 while flashing.
        /// </summary>
        public string BuyPrice3ColumnStr => BuyPrice3ValueStr + "\n" + BuyQty3ValueStr + "_" + ColorBuy3.ToHex() + "_" + (IsBuy3 ? 0 : 1);

        public string BuyPrice2ColumnStr => BuyPrice2ValueStr + "\n" + BuyQty2ValueStr + "_" + ColorBuy2.ToHex() + "_" + (IsBuy2 ? 0 : 1);

        public string BuyPrice1ColumnStr => BuyPrice1ValueStr + "\n" + BuyQty1ValueStr + "_" + ColorBuy1.ToHex() + "_" + (IsBuy1 ? 0 : 1);

        /// <summary>
        /// Carries MatchPriceValueStr twice, as the first and last of four parts, with ChangeColor
        /// and the flash digit between. The text already holds a newline between price and
        /// quantity.
        /// </summary>
        public string MatchPriceColumnStr => MatchPriceValueStr + "_" + ChangeColor.ToHex() + "_" + (IsMatched1 ? 0 : 1) + "_" + MatchPriceValueStr;

        /// <summary>
        /// Change and percentage on two lines, then the colour and the flash digit, then the raw
        /// change again. The change is never scaled by IsDisplayFull.
        /// </summary>
        public string ChangePriceColumnStr => ChangePrice + "\n" + ChangePricePct + "_" + ChangeColor.ToHex() + "_" + (IsChange1 ? 0 : 1)+ "_" + ChangePrice;

        public string SellPrice1ColumnStr => SellPrice1ValueStr + "\n" + SellQty1ValueStr + "_" + ColorSell1.ToHex() + "_" + (IsSell1 ? 0 : 1);

        public string SellPrice2ColumnStr => SellPrice2ValueStr + "\n" + SellQty2ValueStr + "_" + ColorSell2.ToHex() + "_" + (IsSell2 ? 0 : 1);

        public string SellPrice3ColumnStr => SellPrice3ValueStr + "\n" + SellQty3ValueStr + "_" + ColorSell3.ToHex() + "_" + (IsSell3 ? 0 : 1);

        /// <summary>
        /// Only the text and the flash digit; the total has no colour part.
        /// </summary>
        public string TotalQttyColumnStr => TotalQttyValueStr + "_" + (IsTotalVol1 ? 0 : 1);

        /// <summary>
        /// The order differs from the other cells: text, then the flash digit, then the colour hex.
        /// </summary>
        public string OpenPriceColumnStr => OpenPriceValueStr + "_" + (IsOpen1 ? 0 : 1) + "_" + ColorOpen.ToHex();

        /// <summary>
        /// Five parts: highest text, lowest text, their two colours in the same order, then the
        /// shared IsHighest digit.
        /// </summary>
        public string HighestPriceColumnStr => HighestPriceValueStr + "_" + LowestPriceValueStr + "_" + ColorHighest.ToHex() + "_" + ColorLowest.ToHex() + "_" + (IsHighest ? 0 : 1);

        /// <summary>
        /// Buy over sell foreign quantity, then the shared IsForeignBuy digit, with no colour part.
        /// </summary>
        public string ForeignBuyColumnStr => ForeignBuyQttyStr + "\n" + ForeignSellQttyStr + "_" + (IsForeignBuy ? 0 : 1);
    }
}
