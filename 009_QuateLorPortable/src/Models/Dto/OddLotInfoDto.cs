/*
 * Presents one odd-lot holding row, or a summary row whose Stock is "Total", for a selectable
 * list. Font, label, icon and selectability all branch on that "Total" marker. IsEnable and
 * IconSelectionExpand resolve ITranslateService from the Prism DryIoc container on first use and
 * cache it in _translateService. CalculateValue multiplies the parsed Quantity and Price and
 * stores the product in TotalValue. Setting Message re-raises ColorFailSuccess and IsEnable, so
 * the row's colour and enabled state follow the order result.
 */
using QuateLor.Portable.Annotations;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Resources;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Prism.Ioc;

namespace QuateLor.Portable.Models.Dto
{
    public class OddLotInfoDto : OddLotInfo, INotifyPropertyChanged
    {
        private bool _isSelection;
        private string _totalValue;
        private ITranslateService _translateService;
        private string _message;

        /// <summary>
        /// Uses the same colour rule as the margin row: black when empty, light green on
        /// ORDERSUCCESS, and sell red otherwise.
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

        /// <summary>
        /// The row is disabled once Message equals the translated ORDERSUCCESS text, or when
        /// Quantity does not exceed HoldingQuantity. Unparseable values count as 0. Example:
        /// Quantity "120" against HoldingQuantity "100" enables the row, while "80" disables it.
        /// </summary>
        public bool IsEnable
        {
            get
            {
                if (_translateService == null)
                {
                    var appApplicationTest = Application.Current as Prism.DryIoc.PrismApplication;
                    _translateService = appApplicationTest.Container.Resolve<ITranslateService>();
                }
                if (Message != null && Message == _translateService.Translate("ORDERSUCCESS"))
                {
                    return false;
                }
                long qtty;
                long holdingQtty;
                long.TryParse(Quantity, out qtty);
                long.TryParse(HoldingQuantity, out holdingQtty);
                if (qtty <= holdingQtty)
                {
                    return false;
                }
                return true;
            }
        }

        public string FontData
        {
            get
            {
                // The summary row uses the bold font resource, and all other rows use the regular
                // one.
                if (Stock.Equals("Total"))
                {
                    return (string)Application.Current.Resources["FontHelvBold"];
                }

                return (string)Application.Current.Resources["FontFamilyRegular"];
            }
        }

        public bool IsTotal
        {
            get
            {
                if (Stock.Equals("Total"))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// False for the summary row, so only holding rows can be picked.
        /// </summary>
        public bool IsSelect
        {
            get
            {
                if (Stock.Equals("Total"))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// The summary row shows a blank stock code instead of the marker text.
        /// </summary>
        public string StockExtend
        {
            get
            {
                if (Stock.Equals("Total"))
                {
                    return "";
                }

                return Stock;
            }
        }

        /// <summary>
        /// Only the summary row gets text, produced by translating its Stock value. Every other row
        /// returns an empty string.
        /// </summary>
        public string IconSelectionExpand
        {
            get
            {
                if (Stock.Equals("Total"))
                {
                    if (_translateService == null)
                    {
                        var appApplicationTest = Application.Current as Prism.DryIoc.PrismApplication;
                        _translateService = appApplicationTest.Container.Resolve<ITranslateService>();
                    }

                    if (_translateService != null)
                    {
                        return _translateService.Translate(Stock);
                    }
                }

                return "";
            }
        }

        /// <summary>
        /// An empty or null backing value is replaced by "0" on read, without raising a change
        /// notification.
        /// </summary>
        public string TotalValue
        {
            get
            {
                if (string.IsNullOrEmpty(_totalValue))
                {
                    _totalValue = "0";
                }
                return _totalValue;
            }
            set
            {
                _totalValue = value; OnPropertyChanged(nameof(TotalValue));
            }
        }

        /// <summary>
        /// Parses Quantity and Price, using 0 when either is unparseable, and multiplies them. For
        /// example, 50 × 12000 = 600000. The product is written to TotalValue as text so bindings
        /// update, and it is also returned.
        /// </summary>
        public long CalculateValue()
        {
            long quantity;
            long.TryParse(Quantity, out quantity);

            long price;
            long.TryParse(Price, out price);

            var total = quantity * price;

            TotalValue = total + "";

            return total;
        }

        /// <summary>
        /// Also notifies ColorFailSuccess and IsEnable, since both are derived from Message.
        /// </summary>
        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                OnPropertyChanged(nameof(Message));
                OnPropertyChanged(nameof(ColorFailSuccess));
                OnPropertyChanged(nameof(IsEnable));
            }
        }

        /// <summary>
        /// The setter raises IconSelection, so the red check icon replaces the unchecked circle.
        /// </summary>
        public bool IsSelection
        {
            get => _isSelection;
            set
            {
                _isSelection = value;
                OnPropertyChanged(nameof(IconSelection));
            }
        }

        public string IconSelection
        {
            get
            {
                if (IsSelection == false)
                {
                    return "resource://QuateLor.Portable.Resources.Svg.icon_cycle_uncheck.svg";
                }

                return "resource://QuateLor.Portable.Resources.Svg.icon_cycle_check_red.svg";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
