/*
 * Models for a response with customer information under Table, CashAdvanceDividend rows under
 * Table1, and three top-level strings. CashAdvanceDividend extends Prism's BindableBase, but its
 * JSON-mapped members are plain auto-properties. AdvanceValueRequested, AdvanceFee,
 * AmountToBeCredited and NotifyConfirm go through SetProperty, which stores a new value and raises
 * PropertyChanged only when it differs from the stored one, so bound views follow edits to those
 * four. The public Prv fields sit beside them with no notification at all.
 */
using Newtonsoft.Json;
using Prism.Mvvm;
using QuateLor.Portable.Helpers;
using System.Collections.Generic;

namespace QuateLor.Portable.Models.RightExerciseAdvance
{
    public class AdvanceDividendData
    {
        public IEnumerable<CustInfo> Table { get; set; }

        public IEnumerable<CashAdvanceDividend> Table1 { get; set; }

        [JsonProperty("CUSTACCOUNT")]
        public string Custaccount { get; set; }

        [JsonProperty("RIGHTCODE")]
        public string RightCode { get; set; }

        [JsonProperty("MessageChecktime")]
        public string MessageChecktime { get; set; }
    }

    public class CustInfo
    {
        [JsonProperty("ANAME")]
        public string Aname { get; set; }

        [JsonProperty("AID")]
        public string Aid { get; set; }

        [JsonProperty("APLACEISSUE")]
        public string Aplaceissue { get; set; }

        [JsonProperty("ADATEISSUE")]
        public string Adateissue { get; set; }

        [JsonProperty("PNAME")]
        public string Pname { get; set; }

        [JsonProperty("PID")]
        public string Pid { get; set; }

        [JsonProperty("PPLACEISSUE")]
        public string Pplaceissue { get; set; }

        [JsonProperty("PDATEISSUE")]
        public string Pdateissue { get; set; }

        [JsonProperty("FEE_PERCENT")]
        public string FeePercent { get; set; }

        [JsonProperty("FEE_MIN")]
        public string FeeMin { get; set; }
    }

    public class CashAdvanceDividend : BindableBase
    {
        /// <summary>
        /// These public fields start at 0 and raise no PropertyChanged when assigned. Json.NET also
        /// reads and writes public fields by default, so these names appear in serialized output
        /// and can be filled from matching keys.
        /// </summary>
        public long AdvanceFeePrv = 0;

        public long AmountToBeCreditedPrv = 0;

        public long AdvanceValueRequestedPrv = 0;

        private string _advanceValueRequested;

        [JsonProperty("PURCHASERIGHTID")]
        public string Purchaserightid { get; set; }

        [JsonProperty("PURCHASERIGHTCODE")]
        public string Purchaserightcode { get; set; }

        [JsonProperty("PHANBODATE")]
        public string Phanbodate { get; set; }

        [JsonProperty("PURCHASEAMT")]
        public string Purchaseamt { get; set; }

        [JsonProperty("PURCHASEAMTAFTERTAX")]
        public string Purchaseamtaftertax { get; set; }

        [JsonProperty("SOTIENDAUT")]
        public string Sotiendaut { get; set; }

        [JsonProperty("SOTIENCHOXL")]
        public string Sotienchoxl { get; set; }

        [JsonProperty("SOTIENCOTHEUT")]
        public string Sotiencotheut { get; set; }

        [JsonProperty("SOTIENCOTHENHANTRUOC")]
        public string Sotiencothenhantruoc { get; set; }

        [JsonProperty("CHECKMONEY")]
        public string Checkmoney { get; set; }

        [JsonProperty("CONST")]
        public string Const { get; set; }

        public string AdvanceValueRequested
        {
            get
            {
                // A null or empty backing value reads as "0", so callers never see null. Setting
                // "" after null still stores "" and raises a change, because SetProperty compares
                // the raw field, yet the getter keeps returning "0".
                if (!string.IsNullOrEmpty(_advanceValueRequested))
                {
                    return _advanceValueRequested;
                }

                return "0";
            }

            set
            {
                SetProperty(ref _advanceValueRequested, value);
            }
        }

        public long AdvanceFee
        {
            get
            {
                return _advanceFee;
            }
            set
            {
                SetProperty(ref _advanceFee, value);
            }
        }

        public long AmountToBeCredited
        {
            get
            {
                return _amountToBeCredited;
            }
            set
            {
                SetProperty(ref _amountToBeCredited, value);
            }
        }

        public bool IsCheckTotal
        {
            // This returns true whenever Purchaserightid is non-null, including an empty string.
            // Purchaserightid is an auto-property, so changing it raises no PropertyChanged for
            // IsCheckTotal, and a binding to this value is not refreshed.
            get => Purchaserightid != null ? true : false;
        }

        public string NotifyConfirm
        {
            get => _notifyConfirm;
            set => SetProperty(ref _notifyConfirm, value);
        }

        private long _advanceFee;

        private long _amountToBeCredited;

        private string _notifyConfirm;

        /// <summary>
        /// ReState has no attribute and no notification. Json.NET binds it by name, so a ReState
        /// key in any casing fills it.
        /// </summary>
        public long ReState { get; set; }
    }
}
