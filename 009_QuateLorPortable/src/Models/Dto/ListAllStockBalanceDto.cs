/*
 * Holds one margin contract row for a list where the user can pay down or renew contracts. It
 * raises change notices so that bound views refresh the derived text, colours and totals. Level
 * drives the state: assigning it parses ContractEndDate, sets the warning and expiry flags, may
 * remap the level, then notifies BackGroundContract and StateContract, which both read Level.
 * Payment input flows from StringAmount into InputAmount and, when it is within PayPending, into
 * PrincipalAmount, whose change in turn notifies TotalPayCash. The renewal values (ChargeRenew,
 * NewDateRenew, HTVRateNew) sit alongside, and ContractStatusNew compares the current HTV rate
 * with the new one.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Resources;
using Prism.Mvvm;
using Realms;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace QuateLor.Portable.Models.Dto
{
    public class ListAllStockBalanceDto : BindableBase
    {
        private IEnumerable<MarginContract> _listSell;
        private bool _isEnablePay;

        public bool IsWarning { get; set; }
        public bool IsExpire { get; set; }

        public long Value { get; set; }
        public string ContractEndDate { get; set; }
        public string ClientCode { get; set; }
        public string ContractNo { get; set; }
        public string Scrip { get; set; }
        public string ContractDate { get; set; }
        public long CurrentQuantity { get; set; }

        private long _payPending;
        public long PayPending
        {
            get { return _payPending; }
            set { SetProperty(ref _payPending, value); }

        }
        public long StartAmount { get; set; }
        public long DateCount { get; set; }
        public double ChargeRate { get; set; }
        private long _chargeInterest;
         public long ChargeInterest
        {
            get { return _chargeInterest; }
            set { SetProperty(ref _chargeInterest, value); }

        }
        /// <summary>
        /// Computed on each read, and the PrincipalAmount setter raises its change notice. For
        /// example, principal 1,000,000 plus charge 50,000 reads as 1,050,000.
        /// </summary>
        public long TotalPayCash { get => PrincipalAmount + Charge; }
        public long TotalPayCashPrv { get; set; }
        private long _charge;
        public long Charge
        {
            get { return _charge; }
            set { SetProperty(ref _charge, value); }

        }
        public long MinCharge { get; set; }
        public long Price { get; set; }
        private double _htvRate;
        public double HTVRate
        {
            get { return _htvRate; }
            // Assigns without an equality check and raises the notice for HTVRateNew.
            set { _htvRate = value;RaisePropertyChanged("HTVRateNew"); }

        }
        public string DealRate { get; set; }
        public string WarnRate { get; set; }
        public string ContractType { get; set; }
        public string Exchange { get; set; }
        private long _level;
        public long Level
        {
            get { return _level; }
            set {
                // ContractEndDate must already hold a dd/MM/yyyy string before Level is set. If it
                // is null or in another format, ParseExact throws and the error goes to
                // CrashesHelper. In that case _level keeps the raw value and no notices are
                // raised.
                try
                {
                    _level = value;
                    IFormatProvider culture = new CultureInfo("en-US", true);
                    DateTime endDate = DateTime.ParseExact(ContractEndDate, "dd/MM/yyyy", culture);
                    // IsWarning and IsExpire are only ever set to true in this setter and are
                    // never cleared.
                    if(_level == 1)
                    {
                        IsWarning = true;
                    }
                    // The parsed date falls at midnight, so the contract counts as expired from
                    // the start of its end date.
                    if(DateTime.Compare(DateTime.Now, endDate) >= 0)
                    {
                        IsExpire = true;
                    }
                    // Level 2 is kept as given. Otherwise an expired contract becomes 1, and a
                    // non-expired 1 becomes 0 while IsWarning stays true. For example, level 1
                    // with an end date in the future gives _level 0 and IsWarning true, so
                    // StateContract shows WARNING while BackGroundContract falls back to
                    // AppSettings.ColorWhite.
                    if(_level == 2)
                    {
                        // callmargin
                    }
                    else
                    {
                        if (IsExpire)
                            _level = 1;
                        else if (_level == 1)
                            _level = 0;
                    }
                    RaisePropertyChanged("BackGroundContract");
                    RaisePropertyChanged("StateContract");
                }
                catch (Exception ex)
                {
                    CrashesHelper.TrackError(ex);
                }
                
            
            }
        }
        public string StateContract
        {
            get
            {
                // Level 2 takes precedence over the warning flag; otherwise IsWarning alone picks
                // WARNING or SAFE.
                return Level == 2 ? AppResources.CALLMARGIN : IsWarning ? AppResources.WARNING : AppResources.SAFE  ;


            }
        }
        public bool IsSell { get; set; }
        private long _principalAmount;
        public long PrincipalAmount
        {
            get { return _principalAmount; }
            // TotalPayCash depends on this value, so its notice is raised only when the principal
            // actually changes.
            set { if (SetProperty(ref _principalAmount, value)) RaisePropertyChanged("TotalPayCash"); }

        }
        private string stringAmount;
        public string StringAmount
        {
            get { return stringAmount; }
            set
            {
                // Null is treated as "0", and unparseable text is stored as "0" with amount 0.
                // Parsed input is normalised, so "007" is stored as "7". The follow-up runs only
                // when the stored string changes.
                if (SetProperty(ref stringAmount, long.TryParse(value == null ? "0" : value, out long amount) ? amount.ToString() : 0.ToString()))
                {
                    InputAmount = amount;
                    // With PayPending 500, input "300" sets both InputAmount and PrincipalAmount
                    // to 300. Input "800" sets InputAmount to 800 but leaves PrincipalAmount at
                    // its previous value.
                    if (amount <= PayPending)
                    {
                        PrincipalAmount = amount;
                    }
                }
            }
        }
        private long inputAmount;
        public long InputAmount
        {
            get { return inputAmount; }
            set { SetProperty(ref inputAmount, value); }

        }
        private bool _isChoicePay;
        public bool IsChoicePay
        {
            get { return _isChoicePay; }
            // IconChoicePay is refreshed only on a real change, whereas IsChoiceRenew notifies its
            // icon on every assignment.
            set { if (SetProperty(ref _isChoicePay, value)) { RaisePropertyChanged("IconChoicePay"); } }

        }

        private bool _isChoiceRenew;
        public bool IsChoiceRenew
        {
            get { return _isChoiceRenew; }
            set { _isChoiceRenew = value; RaisePropertyChanged("IconChoiceRenew"); }

        }

        public string IconChoiceRenew
        {
            get
            {

                return IsChoiceRenew ? "resource://QuateLor.Portable.Resources.Svg.icon_cycle_check_green.svg" : "resource://QuateLor.Portable.Resources.Svg.icon_cycle_uncheck.svg";

            }
        }

        public string IconChoicePay
        {
            get
            {

                return IsChoicePay ? "resource://QuateLor.Portable.Resources.Svg.icon_cycle_check_green.svg" :
                "resource://QuateLor.Portable.Resources.Svg.icon_cycle_uncheck.svg";

            }
        }
        public Color BackGroundContract
        {
            get
            {
                // Maps level 2, level 1 and any other level to three background colours.
                return Level==2 ? Color.FromHex("#e48b8f") : Level==1 ? Color.FromHex("#efdd71") : AppSettings.ColorWhite;
            }
        }

        private long _chargeRenew;
        public long ChargeRenew
        {
            get { return _chargeRenew; }
            // ChargeRenewPrvCal records the value held before this assignment, even when the new
            // value is equal. CashTotalRenew is only notified on a real change.
            set { ChargeRenewPrvCal = _chargeRenew;if (SetProperty(ref _chargeRenew, value)) RaisePropertyChanged("CashTotalRenew"); }

        }
        public long ChargeRenewPrv { get; set; }
        public long ChargeRenewPrvCal { get; set; }
        private string _newDateRenew;
        public string NewDateRenew
        {
            get { return _newDateRenew; }
            set { SetProperty(ref _newDateRenew, value); }

        }

        public string NewDateRenewPrv { get; set; }
        public string NewDateRenewPrvCal { get; set; }

        public long CashTotalRenew { get; set; }
        public double HTVRateNew { get; set;}
        public string StartDate { get; set; }
        public string StartDate1 { get; set; }
        public string EndDate1 { get; set; }
        public long DateCountRenew { get; set; }

        public string ContractStatusNew
        {
            get
            {
                // Equal rates count as CALLMARGIN; for example, HTVRate 0.5 with HTVRateNew 0.45
                // also gives CALLMARGIN.
                return HTVRate >= HTVRateNew ? AppResources.CALLMARGIN : AppResources.SAFE;
            }
        }
        public double ChargeRateNew { get; set; }
        public bool IsExtend { get; set; }
    }
}
