/*
 * Holds one money transfer order: timestamps, status and type codes, receiver and bank details,
 * fee, error fields, and date-range and Top values. No property carries JsonProperty, so any JSON
 * keys bind by property name.
 */
namespace QuateLor.Portable.Models.StockGatewayModel
{
    using Services;
    using Configurations;
    using Helpers;
    using Xamarin.Forms;

    public class TransferOrderInfo
    {
        public string TransTime { get; set; }

        public int TransStt { get; set; }

        public string CreateBy { get; set; }

        public string ModifiedBy { get; set; }

        public string ModifiedTime { get; set; }

        public int TransType { get; set; }

        public string ClientCode { get; set; }

        /// <summary>
        /// Nullable, so an unset money type stays null and is told apart from 0; the int fields
        /// TransStt and TransType instead default to 0.
        /// </summary>
        public int? MoneyType { get; set; }

        /// <summary>
        /// Qty is a string, so it is neither parsed nor checked as a number here.
        /// </summary>
        public string Qty { get; set; }

        public string DateEffect { get; set; }

        public string ReceiverName { get; set; }

        public string ReceiverAcc { get; set; }

        public string RcvId { get; set; }

        public string RcvIdDate { get; set; }

        public string RcvIdPlace { get; set; }

        public string BankTrans { get; set; }

        public string BankTransAdd { get; set; }

        public string BankRcv { get; set; }

        public string BankRcvAdd { get; set; }

        public string BankRcvPro { get; set; }

        public long FeeAmount { get; set; }

        public string TransInfo { get; set; }

        public string RcvClearCode { get; set; }

        public long ErrorCode { get; set; }

        public string ErrorMess { get; set; }

        public string FromDate { get; set; }

        public string ToDate { get; set; }

        public long Top { get; set; }

        public long TransId { get; set; }
    }
}
