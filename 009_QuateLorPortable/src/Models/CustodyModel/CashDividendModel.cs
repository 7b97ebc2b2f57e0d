namespace QuateLor.Portable.Models.CustodyModel
{
    /// <summary>
    /// Plain record for a corporate action; no property raises change notices.
    /// </summary>
    public class CashDividendModel
    {
        private string _toTransfer;
        private string _toRegistration;

        /// <summary>
        /// Mã sự kiện
        /// </summary>
        public string CodeOfCorporateActions { get; set; }

        /// <summary>
        /// Mã chứng khoán nhận
        /// </summary>
        public string SecuritiesSymbol { get; set; }

        /// <summary>
        /// Loại sự kiện (CP thưởng, thực hiện quyền mua, ...), CA
        /// </summary>
        public string CorporateActionType { get; set; }

        /// <summary>
        /// Ngày đăng ký
        /// </summary>
        public string RecordDate { get; set; }

        /// <summary>
        /// Dự kiến ngày thực hiện
        /// </summary>
        public string EstimatedExerciseDate { get; set; }

        /// <summary>
        /// Số lượng nắm giữ ngày đăng ký
        /// </summary>
        public double VolumeOfSecuritiesHeldAsOfRecordDate { get; set; }
        
        /// <summary>
        /// Quyền được hưởng
        /// </summary>
        public double RightToReceive { get; set; }

        /// <summary>
        /// Thuế thu nhập cá nhân
        /// </summary>
        public double PersonalIncomeTax { get; set; }

        /// <summary>
        /// Cổ tức còn nhận
        /// </summary>
        public double DividendAfterTax { get; set; }

        /// <summary>
        /// Trạng thái
        /// </summary>
        public string RightsStatus { get; set; }

        /// <summary>
        /// Thời gian đăng ký mua CK
        /// </summary>
        public string ToRegistration//TimeforSecuritiesPurchaseRegistration
        {
            // ToRegistration has its own field and is not tied to
            // TimeforSecuritiesPurchaseRegistration; each one is set separately.
            get => _toRegistration;
            set => _toRegistration = value;
        }

        /// <summary>
        /// Loại chứng khoán phát hành thêm
        /// </summary>
        public string ClassofAdditionallyIssuedShares { get; set; }

        /// <summary>
        /// Tỉ lệ
        /// </summary>
        public int Ratio { get; set; }

        /// <summary>
        /// Giá phát hành
        /// </summary>
        public double IssuePrice { get; set; }

        /// <summary>
        /// Số lượng quyền
        /// </summary>
        public double RightsQuantity { get; set; }

        /// <summary>
        /// Số tiền phải trả
        /// </summary>
        public double AmountPayable { get; set; }

        /// <summary>
        /// Thời gian chuyển nhượng
        /// </summary>
        public string TimeforTransfer { get; set; }

        /// <summary>
        /// Thời gian mua CK
        /// </summary>
        public string TimeforSecuritiesPurchaseRegistration { get; set; }

        /// <summary>
        /// Thông tin quyền mua
        /// </summary>
        public string SharePurchaseRightsInformation { get; set; }

        /// <summary>
        /// San giao dich
        /// </summary>
        public string Market { get; set; }

        /// <summary>
        /// Thời gian chuyển nhượng
        /// </summary>
        public string ToTransfer//TimeforTransfer
        {
            // ToTransfer has its own field and is not tied to TimeforTransfer; setting one leaves
            // the other unchanged.
            get => _toTransfer;
            set => _toTransfer = value;
        }

        /// <summary>
        /// Ngày giao dịch dự kiến
        /// </summary>
        public string ExpectedTradingDate { get; set; }
    }
}
