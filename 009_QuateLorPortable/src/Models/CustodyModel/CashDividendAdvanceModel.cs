using Prism.Mvvm;
using System;

namespace QuateLor.Portable.Models.CustodyModel
{
    /// <summary>
    /// Advance request against a cash dividend. The fee and the credited amount are derived from
    /// the requested value.
    /// </summary>
    public class CashDividendAdvanceModel: BindableBase
    {
        private long _advanceValueRequested;
        private long _amountToBeCredited;
        private long _advanceFee;

        /// <summary>
        /// Mã sự kiện
        /// </summary>
        public string CodeOfCorporateActions { get; set; }

        /// <summary>
        /// Dự kiến ngày thực hiện
        /// </summary>
        public DateTime EstimatedExerciseDate { get; set; }

        /// <summary>
        /// Quyền được hưởng
        /// </summary>
        public double RightToReceive { get; set; }

        /// <summary>
        /// Tổng số tiền đã ứng
        /// </summary>
        public double AmountAdvanced { get; set; }

        /// <summary>
        /// Số tiền đang chờ ứng
        /// </summary>
        public double PendingAdvanceAmount { get; set; }

        /// <summary>
        /// Số tiền có thể ứng tối đa (50% quyền được hưởng)
        /// </summary>
        public double MaximumAdvancedAmount { get; set; }

        /// <summary>
        /// Số tiền được nhận tối đa (MaximumAdvancedAmount - AmountAdvanced - PendingAdvanceAmount)
        /// </summary>
        public double MaximumReceivableAmount { get; set; }

        /// <summary>
        /// Số tiền đề nghị ứng
        /// </summary>
        public long AdvanceValueRequested
        {
            get => _advanceValueRequested;
            set
            {
                // The fee and the credited amount have no setters, so their bindings rely on these
                // extra notices.
                SetProperty(ref _advanceValueRequested, value);
                RaisePropertyChanged(nameof(AdvanceFee));
                RaisePropertyChanged(nameof(AmountToBeCredited));
            }
        }

        /// <summary>
        /// Phí ứng trước
        /// </summary>
        public long AdvanceFee => Convert.ToInt64(_advanceValueRequested * 0.002); //0.200%

        /// <summary>
        /// Số tiền thực nhận
        /// </summary>
        public long AmountToBeCredited => _advanceValueRequested - AdvanceFee;

        /// <summary>
        /// Số ngày ứng
        /// </summary>
        public int DaysAdvanced { get; set; }

        public string ContractDate { get; set; }

        public string ContractNumber { get; set; }

        public string AdvancePurpose { get; set; }

        public string Status { get; set; }

        public string Cancel { get; set; }
    }
}
