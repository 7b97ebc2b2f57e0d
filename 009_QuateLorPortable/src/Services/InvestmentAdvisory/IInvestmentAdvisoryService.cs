/*
 * Declares one asynchronous check whose boolean result is wrapped in a ResponseModel rather than
 * returned bare.
 */
using QuateLor.Portable.Models.StockGatewayModel;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.InvestmentAdvisory
{
    public interface IInvestmentAdvisoryService
    {
        Task<ResponseModel<bool>> GetCheckInvestmentAdvisory();
    }
}
