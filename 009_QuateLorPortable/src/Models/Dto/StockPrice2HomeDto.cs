/*
 * Holds a short quote for a home list: code, match price, change and percentage, total quantity
 * and an up/down code, each raising Prism change notifications. ChangePrice also notifies its
 * parsed value, and UpDown notifies ChangeColor, which maps the code to an AppSettings color. The
 * two background colors are stored rather than computed, so whatever code updates the quote must
 * assign them.
 */
namespace QuateLor.Portable.Models.Dto
{
    using QuateLor.Portable.Configurations;
    using QuateLor.Portable.Helpers;
    using QuateLor.Portable.Models.Enums;
    using Prism.DryIoc;
    using Prism.Mvvm;
    using Xamarin.Forms;

    public class StockPrice2HomeDto : BindableBase
    {
        private bool _isVisibleChange;
        private string _totalQtty;
        private string _changePricePct;
        private string _changePrice;
        private string _matchPrice;
        private string _stockCode;
        private string _upDown;
   

        public string StockCode { get => _stockCode; set => SetProperty(ref _stockCode, value); }

        public string MatchPrice { get => _matchPrice; set => SetProperty(ref _matchPrice, value); }

        /// <summary>
        /// Raises ChangePriceValue too, because that value is parsed from this string on every
        /// read.
        /// </summary>
        public string ChangePrice { get => _changePrice; set { SetProperty(ref _changePrice, value); RaisePropertyChanged(nameof(ChangePriceValue)); } }

        public double ChangePriceValue => NumberHelpers.ConvertToDouble(ChangePrice);
     

        public string ChangePricePct { get => _changePricePct; set => SetProperty(ref _changePricePct, value); }

        public string TotalQtty { get => _totalQtty; set => SetProperty(ref _totalQtty, value); }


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
        /// Always the inverse of IsVisibleChange; that setter raises this property as well.
        /// </summary>
        public bool IsVisibleChangePct => IsVisibleChange ? false : true;

        /// <summary>
        /// ChangeColor is derived from this code, so the setter raises it.
        /// </summary>
        public string UpDown { get => _upDown; set { SetProperty(ref _upDown, value); RaisePropertyChanged(nameof(ChangeColor)); } }

        /// <summary>
        /// "c", "u", "r", "d" and "f" map to the ceiling, up, unchanged, down and floor colors.
        /// Null or any other code gets the unchanged color.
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
        /// Backing field for a stored background color. Nothing in this class computes it; it
        /// changes only through the setter.
        /// </summary>
        private Color _changeColorBg;
        public Color ChangeColorBg
        {
            get => _changeColorBg;
            set
            {
                SetProperty(ref _changeColorBg, value);
            }
        }

       
        /// <summary>
        /// Stored like ChangeColorBg: it is assigned from outside and notifies on set.
        /// </summary>
        private Color _colorMatchQtyBg;
        public Color ColorMatchQtyBg
        {
            get => _colorMatchQtyBg;
            set
            {
                SetProperty(ref _colorMatchQtyBg, value);
            }
        }
      
    }
}
