/*
 * Adds display and comparison helpers to an order-book snapshot from OrderHistoryModel. The
 * ...Extend properties turn each raw count, quantity or price into an English-culture grouped
 * number string without the ".00" decimals. The ...Value properties give doubles, which BuyColor
 * and OfferColor compare with the ceiling, reference and floor prices to pick a price colour.
 * Every value is recomputed on each read and nothing is cached.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.StockDetail;
using Prism.Ioc;
using Realms;
using System;
using System.Drawing;
using Xamarin.Forms;

namespace QuateLor.Portable.Models.Dto
{
    public class OrderHistoryModelDto : OrderHistoryModel
    {
        public string BidCountExtend
        {
            get 
            {
                // The "N" format groups thousands with two decimals, after which ".00" is removed.
                // For example, "1234567" becomes "1,234,567.00" and then "1,234,567".
                return NumberHelpers.ConvertToDouble(BidCount).ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
            }
        }
        public string TotalBidQttyExtend
        {
            get
            {
                return NumberHelpers.ConvertToDouble(TotalBidQtty).ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
            }
        }
        public string OfferCountExtend
        {
            get
            {
                return NumberHelpers.ConvertToDouble(OfferCount).ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
            }
        }
        public string TotalOfferQttyExtend
        {
            get
            {
                return NumberHelpers.ConvertToDouble(TotalOfferQtty).ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
            }
        }
        public string BidOfferExtend
        {
            get
            {
                // Only an exact ".00" is removed, so a fractional value such as 12.5 keeps its
                // decimals as "12.50".
                return NumberHelpers.ConvertToDouble(BidOffer).ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
            }
        }
        public string BestBuyPriceExtend
        {
            get
            {
                // The displayed price is formatted unscaled, unlike BestBuyPriceValue, which
                // divides by 1000.
                return NumberHelpers.ConvertToDouble(BestBuyPrice).ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
            }
        }
        public string BestBuyQttyExtend
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BestBuyQtty).ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
            }
        }
        public string BestOfferPriceExtend
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BestOfferPrice).ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
            }
        }
        public string BestOfferQttyExtend
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BestOfferQtty).ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
            }
        }
        public double BestBuyPriceValue
        {
            get
            {
                // Scaled down by 1000, so 25500 becomes 25.5.
                return NumberHelpers.ConvertToDouble(BestBuyPrice)/1000;
            }
        }
        public double BestOfferPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(BestOfferPrice)/1000;
            }
        }
        public double CeilingPriceValue
        {
            get
            {
                // Ceiling, floor and reference values are converted without any scaling.
                return NumberHelpers.ConvertToDouble(CeilingPrice);
            }
        }
        public double FloorPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(FloorPrice);
            }
        }
        public double RefPriceValue
        {
            get
            {
                return NumberHelpers.ConvertToDouble(RefPrice);
            }
        }
        /// <summary>
        /// Fully qualified because both System.Drawing and Xamarin.Forms are imported and each
        /// defines a Color type.
        /// </summary>
        public System.Drawing.Color BuyColor
        {
            get
            {
                // Exact double equality is tested in a fixed order: ceiling, then reference, then
                // floor. Only after those does the price fall back to up or down relative to the
                // reference.
                if (BestBuyPriceValue == CeilingPriceValue)
                {
                    return Configurations.AppConstants.ColorConstants.ColorCeilPrice;
                }
                else if (BestBuyPriceValue == RefPriceValue)
                {
                    return Configurations.AppConstants.ColorConstants.ColorPriceUnchanged;

                }
                else if (BestBuyPriceValue == FloorPriceValue)
                {
                    return Configurations.AppConstants.ColorConstants.ColorFloorPrice;

                }
                else if (BestBuyPriceValue > RefPriceValue)
                {
                    return Configurations.AppConstants.ColorConstants.ColorPriceUp;

                }
                else
                {
                    return Configurations.AppConstants.ColorConstants.ColorPriceDown;
                }
            }
        }

        public System.Drawing.Color OfferColor
        {
            get
            {
                // Uses the same check order as BuyColor, applied to the scaled best offer price.
                if (BestOfferPriceValue == CeilingPriceValue)
                {
                    return Configurations.AppConstants.ColorConstants.ColorCeilPrice;
                }
                else if (BestOfferPriceValue == RefPriceValue)
                {
                    return Configurations.AppConstants.ColorConstants.ColorPriceUnchanged;
                }
                else if (BestOfferPriceValue == FloorPriceValue)
                {
                    return Configurations.AppConstants.ColorConstants.ColorFloorPrice;

                }
                else if (BestOfferPriceValue > RefPriceValue)
                {
                    return Configurations.AppConstants.ColorConstants.ColorPriceUp;

                }
                else
                {
                    return Configurations.AppConstants.ColorConstants.ColorPriceDown;
                }
            }
        }
    }
}
