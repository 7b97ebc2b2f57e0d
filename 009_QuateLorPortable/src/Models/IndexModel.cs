using Prism.Mvvm;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Helpers;
using Xamarin.Forms;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// One market index (VNI, VN30, HNX, UPCOM...) as the price feeds send it and the index lists
    /// show it. One instance per code is shared by every list and updated in place by the live
    /// feed, so the figures raise change notices. In an index detail reply, the rows after the
    /// first are trading sessions, described by the *Index fields.
    /// </summary>
    public class IndexModel : BindableBase
    {
        private string _indexCode;
        private string _indexValue;
        private string _change;
        private string _changePercent;
        private string _totalQty;
        private string _totalValue;
        private Color? _changeColor;
        private bool _isVisibleQuantity = true;
        private bool _isVisibleChange = true;
        private ImageSource _imageStarSource;
        private bool _isSaveModelIndex;

        public string IndexCode
        {
            get => _indexCode;
            set => SetProperty(ref _indexCode, value);
        }

        public string IndexValue
        {
            get => _indexValue;
            set => SetProperty(ref _indexValue, value);
        }

        /// <summary>
        /// Points change against the reference value, e.g. "-3.25".
        /// </summary>
        public string Change
        {
            get => _change;
            set
            {
                if (SetProperty(ref _change, value))
                {
                    RaisePropertyChanged(nameof(ChangeValue));
                    RaisePropertyChanged(nameof(ChangeColor));
                    RaisePropertyChanged(nameof(ChangeColorIndexWatchlist));
                }
            }
        }

        public string ChangePercent
        {
            get => _changePercent;
            set => SetProperty(ref _changePercent, value);
        }

        public string TotalQty
        {
            get => _totalQty;
            set => SetProperty(ref _totalQty, value);
        }

        public string TotalValue
        {
            get => _totalValue;
            set => SetProperty(ref _totalValue, value);
        }

        public double ChangeValue => Change.ConvertToDouble();

        /// <summary>
        /// The price colour of the change (up, unchanged, down), unless a colour has been set.
        /// </summary>
        public Color ChangeColor
        {
            get => _changeColor ?? TrendColor(ChangeValue, ColorConstants.ColorPriceUp, ColorConstants.ColorPriceUnchanged, ColorConstants.ColorPriceDown);
            set => SetProperty(ref _changeColor, value);
        }

        /// <summary>
        /// The change's colour on the dark watchlist background.
        /// </summary>
        public Color ChangeColorIndexWatchlist => TrendColor(ChangeValue, ColorConstants.ColorWatchlistUp, ColorConstants.ColorWatchlistRef, ColorConstants.ColorWatchlistDown);

        /// <summary>
        /// Shows the points change; otherwise the percentage (IsVisibleChangePct) is shown.
        /// </summary>
        public bool IsVisibleChange
        {
            get => _isVisibleChange;
            set
            {
                if (SetProperty(ref _isVisibleChange, value))
                {
                    RaisePropertyChanged(nameof(IsVisibleChangePct));
                }
            }
        }

        public bool IsVisibleChangePct => !IsVisibleChange;

        /// <summary>
        /// Shows the traded volume; otherwise the traded value (IsVisibleValue) is shown.
        /// </summary>
        public bool IsVisibleQuantity
        {
            get => _isVisibleQuantity;
            set
            {
                if (SetProperty(ref _isVisibleQuantity, value))
                {
                    RaisePropertyChanged(nameof(IsVisibleValue));
                }
            }
        }

        public bool IsVisibleValue => !IsVisibleQuantity;

        /// <summary>
        /// The star showing whether the index is in the user's saved list.
        /// </summary>
        public ImageSource ImageStarSource
        {
            get => _imageStarSource;
            set => SetProperty(ref _imageStarSource, value);
        }

        public bool IsSaveModelIndex
        {
            get => _isSaveModelIndex;
            set => SetProperty(ref _isSaveModelIndex, value);
        }

        // The last values a list cell showed, so it flashes only when a value really changes.
        public string IndexValue_Old { get; set; }
        public string Change_Old { get; set; }
        public string ChangePercent_Old { get; set; }
        public string TotalQty_Old { get; set; }
        public string TotalValue_Old { get; set; }

        // A trading session's figures (index detail rows after the first).
        public string MarketIndex { get; set; }
        public string ChangeIndex { get; set; }
        public string ChangePctIndex { get; set; }
        public string TotalQttyIndex { get; set; }
        public string TotalValueIndex { get; set; }

        public double ChangeIndexValue => ChangeIndex.ConvertToDouble();

        /// <summary>
        /// Up or down arrow icon for the session's change; none when unchanged.
        /// </summary>
        public string ArrowIndex
        {
            get
            {
                if (ChangeIndexValue > 0)
                {
                    return "resource://QuateLor.Portable.Resources.Svg.icon_arrow_up.svg";
                }
                if (ChangeIndexValue < 0)
                {
                    return "resource://QuateLor.Portable.Resources.Svg.icon_arrow_down.svg";
                }
                return "";
            }
        }

        private static Color TrendColor(double change, Color up, Color unchanged, Color down)
        {
            if (change > 0)
            {
                return up;
            }
            return change < 0 ? down : unchanged;
        }
    }
}
