/*
 * Adds bindable display helpers to a derivatives quote from QuoteDSInfo. It provides a toggle
 * between the absolute change and the percentage change, and a colour from the sign of the match
 * change. It also gives double forms of the three buy and sell price and quantity levels and of
 * the reference, ceiling, floor, high, low, open and match prices. Each double is converted from
 * the matching base member by NumberHelpers.ConvertToDouble at read time, with no scaling.
 */
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.Derivatives;
using Xamarin.Forms;

namespace QuateLor.Portable.Models.Dto
{
    public class QuoteDSInfoDto : QuoteDSInfo
    {
        /// <summary>
        /// When true, the absolute change is shown and IsVisibleChangePct reads false, so exactly
        /// one of the two is visible.
        /// </summary>
        private bool _isVisibleChange;
        public bool IsDisplayFull { get; set; }

        public bool IsVisibleChangePct => !_isVisibleChange;
        public bool IsVisibleChange
        {
            get { return _isVisibleChange; }
            // IsVisibleChangePct is derived from this field, so its notice is raised on every
            // assignment, even when SetProperty finds no change.
            set { SetProperty(ref _isVisibleChange, value); RaisePropertyChanged("IsVisibleChangePct"); }
        }

        public Color ChangeColor
        {
            get
            {
                // A positive match change gives ColorPriceUp, a negative one ColorPriceDown, and
                // zero ColorPriceUnchanged.
                if(MatchChangeValue > 0)
                {
                    return Configurations.AppConstants.ColorConstants.ColorPriceUp;
                }
                else if (MatchChangeValue < 0)
                {
                    return Configurations.AppConstants.ColorConstants.ColorPriceDown;
                }
                else
                {
                    return Configurations.AppConstants.ColorConstants.ColorPriceUnchanged;
                }
            }
        }

        /// <summary>
        /// Levels 1 to 3 map one-to-one onto BuyPrice1 to BuyPrice3, and the buy quantities and
        /// sell sides follow the same pattern.
        /// </summary>
        public double BuyPrice1Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BuyPrice1);
            }
        }

        public double BuyPrice2Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BuyPrice2);
            }
        }
        public double BuyPrice3Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BuyPrice3);
            }
        }

        public double BuyQty1Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BuyQty1);
            }
        }

        public double BuyQty2Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BuyQty2);
            }
        }
        public double BuyQty3Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BuyQty3);
            }
        }

        public double SellPrice1Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(SellPrice1);
            }
        }

        public double SellPrice2Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(SellPrice2);
            }
        }
        public double SellPrice3Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(SellPrice3);
            }
        }
        public double SellQty1Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(SellQty1);
            }
        }

        public double SellQty2Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(SellQty2);
            }
        }
        public double SellQty3Value
        {
            get
            {
                return NumberHelpers.ConvertToDouble(SellQty3);
            }
        }

        public double CeilPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(CeilPrice);
            }
        }

        public double RefPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(RefPrice);
            }
        }

        public double FloorPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(FloorPrice);
            }
        }

        public double HighPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(HighPrice);
            }
        }

        public double LowPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(LowPrice);
            }
        }

        public double OpenPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(OpenPrice);
            }
        }

        /// <summary>
        /// ChangeColor reads this value, so the colour follows the raw MatchChange member.
        /// </summary>
        public double MatchChangeValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(MatchChange);
            }
        }

        public double MatchPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(MatchPrice);
            }
        }
    }

}
