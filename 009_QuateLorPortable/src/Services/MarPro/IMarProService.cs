/*
 * Declares asynchronous calls for a stock's rate, client details, client quota, quota requests and
 * limit-change cancellation, each returning its own response type.
 */
using QuateLor.Portable.Models.StockGatewayModel;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.MarPro
{
    public interface IMarProService
    {
        Task<MarProStockRateInfo> GetMarProStockRateAsync(string stockCode);
        Task<MarProDetailResponse> GetClientMarProDetailsAsync();
        Task<MarProQuotaResponse> GetClientMarProQuotaAsync();
        /// <summary>
        /// Takes the requested quota as a long together with the trading account it applies to.
        /// </summary>
        Task<RequestNewQuotaResponse> RequestNewQuotaAsync(long quota, string tradingAccount);
        Task<CancelLimitChageInfo> GetResponseCancelLimitChange(long ID);
    }
}
