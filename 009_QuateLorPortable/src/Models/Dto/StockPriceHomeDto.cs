/*
 * Holds one stock row of a home price list as bindable strings, plus a colour and visibility flags
 * derived from them. Setters go through SetProperty so bound views refresh. The UpDown and
 * IsVisibleChange setters also raise change notifications for ChangeColor and IsVisibleChangePct,
 * because those getters have no backing field and would otherwise never notify. ChangePriceValue
 * is parsed from ChangePrice on each read and raises no notification of its own.
 */
using System;
using Prism.Mvvm;
using System.Drawing;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.Dto
{
    public class StockPriceHomeDto : BindableBase
    {
        /// <summary>
        /// Starts with the change shown, so IsVisibleChangePct starts false, and with dragging off.
        /// </summary>
        public StockPriceHomeDto()
        {
            _isVisibleChange = true;
            _isDraging = false;
        }

        #region Declares

        private bool _isVisibleChange;
        private string _totalQtty;
        private string _changePricePct;
        private string _changePrice;
        private string _matchPrice;
        private string _stockCode;
        private Color _changeColorBg;
        private Color _colorMatchQtyBg;
        private string _upDown;
        private bool _isDraging;

        private String _righExercName;

        #endregion

        #region Properties

        public string RighExercName
        {
            get => _righExercName;
            set => SetProperty(ref _righExercName, value);
        }
        public string StockCode
        {
            get => _stockCode;
            set => SetProperty(ref _stockCode, value);
        }

        public string MatchPrice
        {
            get => _matchPrice;
            set => SetProperty(ref _matchPrice, value);
        }

        public string ChangePrice
        {
            get => _changePrice;
            set => SetProperty(ref _changePrice, value);
        }

        /// <summary>
        /// Parsed again on every read; nothing is cached, and a change to ChangePrice does not
        /// notify this property.
        /// </summary>
        public double ChangePriceValue => NumberHelpers.ConvertToDouble(ChangePrice);

        public string ChangePricePct
        {
            get => _changePricePct;
            set => SetProperty(ref _changePricePct, value);
        }

        public string TotalQtty
        {
            get => _totalQtty;
            set => SetProperty(ref _totalQtty, value);
        }

        public bool IsVisibleChange
        {
            get => _isVisibleChange;
            set
            {
                SetProperty(ref _isVisibleChange, value);
                RaisePropertyChanged(nameof(IsVisibleChangePct));
            }
        }

        /// <summary>
        /// Always the inverse of IsVisibleChange, so exactly one of the two flags is true at any
        /// time.
        /// </summary>
        public bool IsVisibleChangePct => !IsVisibleChange;

        public string UpDown
        {
            get => _upDown;
            set
            {
                SetProperty(ref _upDown, value);
                RaisePropertyChanged(nameof(ChangeColor));
            }
        }

        /// <summary>
        /// Maps the one-letter UpDown code to a price colour. For example, "u" gives the rise
        /// colour. Null, empty or any unlisted code falls to the unchanged colour, the same as "r".
        /// </summary>
        public Color ChangeColor
        {
            get
            {
                switch (UpDown)
                {
                    case "c":
                        return AppConstants.ColorConstants.ColorCeilPrice;

                    case "u":
                        return AppConstants.ColorConstants.ColorPriceUp;

                    case "r":
                        return AppConstants.ColorConstants.ColorPriceUnchanged;

                    case "d":
                        return AppConstants.ColorConstants.ColorPriceDown;

                    case "f":
                        return AppConstants.ColorConstants.ColorFloorPrice;

                    default:
                        return AppConstants.ColorConstants.ColorPriceUnchanged;
                }
            }
        }

        public Color ChangeColorBg
        {
            get => _changeColorBg;
            set => SetProperty(ref _changeColorBg, value);
        }

        public Color ColorMatchQtyBg
        {
            get => _colorMatchQtyBg;
            set => SetProperty(ref _colorMatchQtyBg, value);
        }

        /// <summary>
        /// Plain bindable flag with no derived properties; it starts false in the constructor.
        /// </summary>
        public bool IsDraging
        {
            get => _isDraging;
            set => SetProperty(ref _isDraging, value);
        }

        #endregion
    }
}
