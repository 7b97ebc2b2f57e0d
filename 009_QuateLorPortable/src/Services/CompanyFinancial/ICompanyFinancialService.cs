/*
 * Declares asynchronous financial-statement queries. Five of them share the parameters dateType,
 * stockCode and int language, and all five return FinancialBalance, so callers read each of those
 * statements through one model.
 */
using QuateLor.Portable.Models.QuademexGateway;
using QuateLor.Portable.Models.QuademexGatewayModel;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.CompanyFinancial
{
    public interface ICompanyFinancialService
    {
        Task<FinancialBalance> GetFinancialBalance(string dateType, string stockCode, int language);
        Task<FinancialBalance> GetFinancialIncStatement(string dateType, string stockCode, int language);
        Task<FinancialBalance> GetFinancialRatiosDetails(string dateType, string stockCode, int language);
        Task<FinancialBalance> GetFinancialCashFlowData(string dateType, string stockCode, int language);
        Task<FinancialBalance> GetFinancialCashFlowDirect(string dateType, string stockCode, int language);
        /// <summary>
        /// Takes one string of stock codes rather than a single code, and returns RatiosResource
        /// instead of FinancialBalance.
        /// </summary>
        Task<RatiosResource> GetTabRatiosView(string listStockCode);
    }
}
