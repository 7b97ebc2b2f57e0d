/*
 * Declares asynchronous margin-contract and mortgage operations. These cover listings for sale,
 * renewal and mortgage, plus three write calls (place mortgage, pay contract, renew contract).
 * Each write call takes a session number, a trading password and an order source alongside its
 * values.
 */
using QuateLor.Portable.Models.StockGatewayModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Margin
{
    public interface IMarginService
    {
        Task<IEnumerable<MarginContract>> GetMarginContractListForSellAsync();
        Task<double> GetMarginRateByStockAsync(string stockCode);
        Task<IEnumerable<Mor_StockInfo>> GetStockForMortgageAsync();

        /// <summary>
        /// Quantity, price, value, rate and amount are separate long and double arguments, followed
        /// by the stt identifiers and an int type. All must be passed in declared order.
        /// </summary>
        Task<int> PlaceMortgageOrderAsync(string sessionNo, string stockType, string clientCode, string stockCode, 
            long startQuantity, double startPrice, long startValue, double startRate, double startAmount, string exchange, 
            long sttId, long sttLegId, long sttSeq, string sttDte, string tradingPassword, string orderSource, int type);

        /// <summary>
        /// State defaults to -1 here and in GetMarginContractListForRenewAsync, so omitting it
        /// sends -1.
        /// </summary>
        Task<IEnumerable<MarginContractInfo>> GetListMarginContractAsync(int state = -1);

        Task<PayMarginResponse> PayMarginContractAsync(string sessionNo, string contractNo, string startDate, long countDate,
            long payAmount, double chargeRate, long charge, int source, string createBy, string tradingPassword, string orderSource);

        Task<IEnumerable<MarginContractRenewInfo>> GetMarginContractListForRenewAsync(int state = -1);

        /// <summary>
        /// Takes two sets of start date, end date and charge rate: the unsuffixed set and the set
        /// suffixed 1. Their argument order must match the implementation.
        /// </summary>
        Task<int> RenewMarginContractAsync(string sessionNo, string contractNo, string stockCode, string startDate,
            string endDate, double chargeRate, string startDate1, string endDate1, double chargeRate1, double amount,
            double charge, long countDate, string tradingPassword, string orderSource);
    }
}
