/*
 * Adds display helpers to a StockHistory row whose prices and volumes are held as strings. The
 * *Extend getters convert a field with ConvertToDouble and format it under
 * AppSettings.EnglishCultureInfo. The *Value getters expose the parsed prices, which the colour
 * getters compare against the ceiling, reference and floor prices to choose an
 * AppConstants.ColorConstants colour. Color here resolves to System.Drawing.Color through the
 * using directive. Every getter reparses its strings on each read, so results follow the base
 * fields whenever they change.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.StockDetail;
using System.Drawing;

namespace QuateLor.Portable.Models.Dto
{
    public class StockHistoryDto : StockHistory
    {
        public string ChangePriceExtend
        {
            get
            {
                // Only the exact text "0" skips conversion. Null, empty, "0.0" and every other
                // string go through ConvertToDouble.
                if (string.IsNullOrEmpty(ChangePrice) || !ChangePrice.Equals("0"))
                {
                    // The "f2" pattern has no thousands grouping, so -1.5 gives "-1.50" and 2
                    // gives "2.00", which is trimmed to "2".
                    return ChangePrice.ConvertToDouble().ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00", "");
                }
                else
                {
                    return "0";
                }
            }
        }

        public string ChangePctPriceExtend
        {
            get
            {
                // This follows the same rule as ChangePriceExtend, also with fixed two decimals
                // and no grouping.
                if (string.IsNullOrEmpty(ChangePctPrice) || !ChangePctPrice.Equals("0"))
                {

                    return ChangePctPrice.ConvertToDouble().ToString("f2", AppSettings.EnglishCultureInfo).Replace(".00", "");
                }
                else
                {
                    return "0";
                }
            }
        }

        public string AveragePriceExtend
        {
            get
            {
                if (string.IsNullOrEmpty(AveragePrice) || !AveragePrice.Equals("0"))
                {
                    // The "N" pattern adds grouping, so with two culture decimals 12345 becomes
                    // "12,345.00" and then "12,345".
                    return AveragePrice.ConvertToDouble().ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
                }
                else
                {
                    return "0";
                }
            }
        }

        public string PutthroughQttyExtend
        {
            get
            {
                // The volume and quantity getters from here on share AveragePriceExtend's shape.
                if (string.IsNullOrEmpty(PutthroughQtty) || !PutthroughQtty.Equals("0"))
                {
                    return PutthroughQtty.ConvertToDouble().ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
                }
                else
                {
                    return "0";
                }
            }
        }

        public string PutthroughVolExtend
        {
            get
            {
                if (string.IsNullOrEmpty(PutthroughVol) || !PutthroughVol.Equals("0"))
                {
                    return PutthroughVol.ConvertToDouble().ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
                }
                else
                {
                    return "0";
                }
            }
        }

        public string TotalVolExtend
        {
            get
            {
                if (string.IsNullOrEmpty(TotalVol) || !TotalVol.Equals("0"))
                {
                    return TotalVol.ConvertToDouble().ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
                }
                else
                {
                    return "0";
                }
            }
        }

        public string MatchQttyExtend
        {
            get
            {
                if (string.IsNullOrEmpty(MatchQtty) || !MatchQtty.Equals("0"))
                {
                    // Only an exact ".00" is trimmed, so 1000 shows "1,000" but 1000.5 shows
                    // "1,000.50".
                    return MatchQtty.ConvertToDouble().ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
                }
                else
                {
                    return "0";
                }
            }
        }

        public string MatchVolExtend
        {
            get
            {
                if (string.IsNullOrEmpty(MatchVol) || !MatchVol.Equals("0"))
                {
                    return MatchVol.ConvertToDouble().ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
                }
                else
                {
                    return "0";
                }
            }
        }

        public string TotalQttyExtend
        {
            get
            {
                if (string.IsNullOrEmpty(TotalQtty) || !TotalQtty.Equals("0"))
                {
                    return TotalQtty.ConvertToDouble().ToString("N", AppSettings.EnglishCultureInfo).Replace(".00", "");
                }
                else
                {
                    return "0";
                }
            }
        }

        /// <summary>
        /// These parse on every access. The colour getters call several of them in each read, so
        /// each colour read converts several strings.
        /// </summary>
        public double CeilingPriceValue => CeilingPrice.ConvertToDouble();

        public double FloorPriceValue => FloorPrice.ConvertToDouble();

        public double BasicPriceValue => BasicPrice.ConvertToDouble();

        public double OpenPriceValue => OpenPrice.ConvertToDouble();

        public double ClosePriceValue => ClosePrice.ConvertToDouble();

        public double HighestPriceValue => HighestPrice.ConvertToDouble();

        public double LowestPriceValue => LowestPrice.ConvertToDouble();

        /// <summary>
        /// This is parsed separately from ChangePriceExtend, which formats the same field.
        /// ChangeColor relies on this numeric form.
        /// </summary>
        public double ChangePriceValue => ChangePrice.ConvertToDouble();

        /// <summary>
        /// The order of checks settles ties: ceiling wins over reference, and reference wins over
        /// floor. With ceiling 27.5, reference 25 and floor 22.5, an open of 25 is unchanged, 26 is
        /// up, 22.5 is floor and 23 is down.
        /// </summary>
        public Color OpenColor
        {
            get
            {
                // If the ceiling and reference convert to the same number, a matching price gets
                // the ceiling colour, because this test runs first.
                if (OpenPriceValue == CeilingPriceValue)
                {
                    return AppConstants.ColorConstants.ColorCeilPrice;
                }
                else if (OpenPriceValue == BasicPriceValue)
                {
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                }
                else if (OpenPriceValue == FloorPriceValue)
                {
                    return AppConstants.ColorConstants.ColorFloorPrice;
                }
                else if (OpenPriceValue > BasicPriceValue)
                {
                    return AppConstants.ColorConstants.ColorPriceUp;
                }
                else
                {
                    // Reached for anything below the reference that is not exactly the floor,
                    // including prices under the floor.
                    return AppConstants.ColorConstants.ColorPriceDown;
                }
            }
        }

        /// <summary>
        /// Applies the same ladder as OpenColor to the close price.
        /// </summary>
        public Color CloseColor
        {
            get
            {
                if (ClosePriceValue == CeilingPriceValue)
                {
                    return AppConstants.ColorConstants.ColorCeilPrice;
                }
                else if (ClosePriceValue == BasicPriceValue)
                {
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                }
                else if (ClosePriceValue == FloorPriceValue)
                {
                    return AppConstants.ColorConstants.ColorFloorPrice;
                }
                else if (ClosePriceValue > BasicPriceValue)
                {
                    return AppConstants.ColorConstants.ColorPriceUp;
                }
                else
                {
                    return AppConstants.ColorConstants.ColorPriceDown;
                }
            }
        }

        /// <summary>
        /// Applies the same ladder to HighestPriceValue.
        /// </summary>
        public Color HighestColor
        {
            get
            {
                if (HighestPriceValue == CeilingPriceValue)
                {
                    return AppConstants.ColorConstants.ColorCeilPrice;
                }
                else if (HighestPriceValue == BasicPriceValue)
                {
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                }
                else if (HighestPriceValue == FloorPriceValue)
                {
                    return AppConstants.ColorConstants.ColorFloorPrice;
                }
                else if (HighestPriceValue > BasicPriceValue)
                {
                    return AppConstants.ColorConstants.ColorPriceUp;
                }
                else
                {
                    return AppConstants.ColorConstants.ColorPriceDown;
                }
            }
        }

        /// <summary>
        /// Applies the same ladder to LowestPriceValue.
        /// </summary>
        public Color LowestColor
        {
            get
            {
                if (LowestPriceValue == CeilingPriceValue)
                {
                    return AppConstants.ColorConstants.ColorCeilPrice;
                }
                else if (LowestPriceValue == BasicPriceValue)
                {
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                }
                else if (LowestPriceValue == FloorPriceValue)
                {
                    return AppConstants.ColorConstants.ColorFloorPrice;
                }
                else if (LowestPriceValue > BasicPriceValue)
                {
                    return AppConstants.ColorConstants.ColorPriceUp;
                }
                else
                {
                    return AppConstants.ColorConstants.ColorPriceDown;
                }
            }
        }

        /// <summary>
        /// Only the sign of the change matters, not the ceiling or floor, so a change of 0.5 shows
        /// as up even when the close equals the ceiling.
        /// </summary>
        public Color ChangeColor
        {
            get
            {
                if (ChangePriceValue > 0)
                {
                    return AppConstants.ColorConstants.ColorPriceUp;
                }
                else if (ChangePriceValue < 0)
                {
                    return AppConstants.ColorConstants.ColorPriceDown;
                }
                else
                {
                    return AppConstants.ColorConstants.ColorPriceUnchanged;
                }
            }
        }
    }
}
