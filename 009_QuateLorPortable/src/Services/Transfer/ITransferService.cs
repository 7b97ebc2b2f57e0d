/*
 * Declares asynchronous bank-transfer calls. Each narrower lookup takes the codes of the broader
 * one: banks by language, provinces by bank code, branches by bank and city code. List queries
 * return IEnumerable, while placing, cancelling, template writes and CheckNolimit return a long.
 */
using QuateLor.Portable.Models.StockGatewayModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Transfer
{
    public interface ITransferService
    {
        Task<IEnumerable<BankInfo>> GetBankListAsync(int language);

        Task<IEnumerable<ProvinceInfo>> GetProvinceListAsync(string bankCode, int language);

        Task<IEnumerable<BankBranchInfo>> GetBankBranchListAsync(string bankCode, int language, string cityCode);

        Task<IEnumerable<TransferTemplateInfo>> GetReceiverListAsync();

        /// <summary>
        /// Takes the amount and receiver details but, unlike PlaceTransferOrderAsync, no trading
        /// password.
        /// </summary>
        Task<FeeResponse> GetFeeAsync(long quantity, string rcvAccount, string rcvBankCode, string rcvProvinceCode, string rcvBranchCode, string receiverName);

        /// <summary>
        /// Takes feeAmount as an explicit argument alongside the quantity, so the fee is supplied
        /// by the caller rather than looked up inside the call.
        /// </summary>
        Task<long> PlaceTransferOrderAsync(long quantity, long feeAmount, string receiverName, string rcvAccount,
            string bankTrans, string BankTransAdd, string bankRcv, string bankRcvAdd, string rcvProvinceCode, string rcvClearCode,
            string transInformation, string tradingPassword);

        Task<IEnumerable<CashTransferInfo>> GetTransferOrderListAsync(string fromDate, string toDate, int limit);

        /// <summary>
        /// The transaction id is an int here, while the result is a long.
        /// </summary>
        Task<long> CancelTransferOrderAsync(int tranId);

        Task<IEnumerable<TransferTemplateInfo>> GetTransferTemplateAsync();

        Task<long> AddTransferTemplateAsync(string templateName, string accountRcv, string accountName, string bankRcvName, 
            string clearCode);

        Task<long> EditTransferTemplateAsync(string templateName, string accountRcv, string accountName, string bankRcvName,
            string clearCode, long tblId);

        Task<long> DeleteTransferTemplateAsync(long tblId);

        /// <summary>
        /// The derivative variant needs only quantity, transfer info and trading password, with no
        /// receiver or bank fields.
        /// </summary>
        Task<long> PlaceDerivativeTransferOrderAsync(long quantity, string transInfo, string tradingPassword);

        Task<long> CheckNolimit();
    }
}
