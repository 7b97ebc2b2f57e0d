/*
 * Wraps one margin-stock record for a bindable list row. It turns the record's string fields
 * (price, rate and available balance) into numbers and checks typed quantity and charge text
 * against limits built from them. Text entered in StringMorStockQtty or StringMorChange is parsed,
 * and the raw number always goes to InputQtty or InputCharge. MorStockQtty and MorCharge take that
 * number only when it is within its limit, so callers can compare the pairs to detect over-limit
 * input. Message drives IsSuccess and ColorFailSuccess, and setters raise PropertyChanged so bound
 * views refresh.
 */
using QuateLor.Portable.Annotations;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Resources;
using Prism.Services;
using Syncfusion.Data.Extensions;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace QuateLor.Portable.Models.Dto
{
    public class Mor_StockInfoDto: Mor_StockInfo, INotifyPropertyChanged
    {
        

        private bool _isChoiceMor;
        private long _morStockQtty;
        private long _morCharge;
        private string stringMorStockQtty;
        public long InputQtty;
        public long MorStockQttyPrev;
        IPageDialogService _pageDialogService;
        private bool _isEnable;
        private long _morChargePrev;
        private bool _isEnableCharge;
        private string stringMorChange;
        public long InputCharge;

        /// <summary>
        /// Parsed price. A missing or non-numeric Mor_Stock_price yields 0, because TryParse sets
        /// the out value to 0 on failure.
        /// </summary>
        public long Mor_Stock_priceExtend
        {
            get
            {
                long value;
                long.TryParse(Mor_Stock_price, out value);
                return value;
            }
        }
        /// <summary>
        /// Rate read as a percentage (divided by 100 in the charge formulas), and 0 when
        /// unparseable.
        /// </summary>
        public double RateExtend
        {
            get
            {
                double value;
                Double.TryParse(Mor_Stock_ASPECIALRATE, out value);
                return value;
            }
        }

        /// <summary>
        /// Parsed available balance, used as the upper bound that MorStockQtty accepts.
        /// </summary>
        public long AvaiExtend
        {
            get
            {
                long value;
                long.TryParse(Mor_Stock_Avai_bal, out value);
                return value;
            }
        }

        public bool IsEnable
        {
            get => _isEnable;
            set
            {
                _isEnable = value;
                OnPropertyChanged(nameof(IsEnable));
            }
        }

        public bool IsEnableCharge
        {
            get => _isEnableCharge;
            set
            {
                _isEnableCharge = value;
                OnPropertyChanged(nameof(IsEnableCharge));
            }
        }

        /// <summary>
        /// The setter notifies IconChoiceMor rather than IsChoiceMor, so the check icon swaps when
        /// the choice changes.
        /// </summary>
        public bool IsChoiceMor
        {
            get => _isChoiceMor;
            set
            {
                _isChoiceMor = value;
                OnPropertyChanged(nameof(IconChoiceMor));
            }
        }

        public string IconChoiceMor
        {
            get
            {
                if (IsChoiceMor == false)
                {
                    return "resource://QuateLor.Portable.Resources.Svg.icon_cycle_uncheck.svg";
                }

                return "resource://QuateLor.Portable.Resources.Svg.icon_cycle_check_green.svg";
            }
        }
        public long MorStockQtty
        {
            get => _morStockQtty;
            set
            {
                _morStockQtty = value;
                OnPropertyChanged(nameof(MorStockQtty));
            }
        }

        /// <summary>
        /// Empty or null text is stored and shown as "0". Example: with AvaiExtend 500, typing
        /// "600" sets InputQtty to 600 while MorStockQtty keeps its previous value. Typing "abc"
        /// sets both to 0.
        /// </summary>
        public string StringMorStockQtty
        {
            get => stringMorStockQtty;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    stringMorStockQtty = "0";
                    OnPropertyChanged(nameof(StringMorStockQtty));
                }
                else
                {
                    stringMorStockQtty = value;
                    OnPropertyChanged(nameof(StringMorStockQtty));
                }
               
                long qtty;
                if (long.TryParse(stringMorStockQtty, out qtty))
                {
                    InputQtty = qtty;
                    if (qtty <= AvaiExtend) MorStockQtty = qtty;
                }
                else
                {
                    InputQtty = 0;
                    MorStockQtty = 0;
                };
            }
        }

        /// <summary>
        /// Charge allowed for the previous quantity. Example: MorStockQttyPrev 100, price 20000,
        /// rate 50 gives 100 × 20000 × 50 / 100 = 1,000,000. The long cast drops any fraction.
        /// </summary>
        public long MorChargeAvailable => (long)(MorStockQttyPrev * Mor_Stock_priceExtend * RateExtend / 100);

        /// <summary>
        /// Only stores and notifies; nothing in this class sets it from MorChargeAvailable.
        /// </summary>
        public long MorChargePrev
        {
            get => _morChargePrev;
            set
            {
                _morChargePrev = value;
                OnPropertyChanged(nameof(MorChargePrev));
            }
        }
        public Mor_StockInfoDto(IPageDialogService pageDialogService)
        {
            this._pageDialogService = pageDialogService;
        }
        public long MorCharge
        {
            get => _morCharge;
            set
            {
                _morCharge = value;
                OnPropertyChanged(nameof(MorCharge));
            }
        }
  
        /// <summary>
        /// Upper bound for MorCharge: price × available balance × rate / 100. For example, 20000 ×
        /// 500 × 50 / 100 = 5,000,000.
        /// </summary>
        public long MaxMorCharge => (long)(Mor_Stock_priceExtend * AvaiExtend * RateExtend / 100);
        /// <summary>
        /// Follows the same pattern as StringMorStockQtty. Input above MaxMorCharge is kept in
        /// InputCharge, but MorCharge keeps its previous value. Unparseable text sets both to 0.
        /// </summary>
        public string StringMorChange
        {
            get => stringMorChange;
            set
            {
				if (string.IsNullOrEmpty(value))
				{
                    stringMorChange = "0";
                    OnPropertyChanged(nameof(StringMorChange));
                }
                else
				{
                    stringMorChange = value;
                    OnPropertyChanged(nameof(StringMorChange));
                }

                long margin;
                if (long.TryParse(stringMorChange, out margin))
                {
                    InputCharge = margin;
                    if (margin <= MaxMorCharge) MorCharge = margin;
                }
                else
                {
                    InputCharge = 0;
                    MorCharge = 0;
                }
            }
        }

        private string message;
        /// <summary>
        /// The setter also raises IsSuccess and ColorFailSuccess, because both are computed from
        /// Message and would otherwise show stale values.
        /// </summary>
        public string Message
        {
            get => message;
            set
            {
                message = value;
                OnPropertyChanged(nameof(Message));
                OnPropertyChanged(nameof(IsSuccess));
                OnPropertyChanged(nameof(ColorFailSuccess));
            }
        }

        /// <summary>
        /// True only when Message exactly equals the ORDERSUCCESS resource text.
        /// </summary>
        public bool IsSuccess
        {
            get
            {
                if (Message == AppResources.ORDERSUCCESS)
                {
                    return true;
                }

                return false;
            }

        }
        /// <summary>
        /// Black when there is no message, light green on the success text, and the sell red for
        /// any other message.
        /// </summary>
        public Color ColorFailSuccess
        {
            get
            {
                if (string.IsNullOrEmpty(Message))
                {
                    return AppSettings.ColorBlack;
                }
                else
                {
                    if (Message == AppResources.ORDERSUCCESS)
                    {
                        return AppSettings.ColorGreenLight;
                    }

                    return AppSettings.ColorFENNEVOSellRed;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name, which defaults to the calling member. The
        /// null-conditional call does nothing when there are no subscribers.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
