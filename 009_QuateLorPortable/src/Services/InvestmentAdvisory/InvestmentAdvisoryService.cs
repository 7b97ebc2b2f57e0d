/*
 * Asks the investment-advisory check URL about the stored client code, sent as the `ACUSTACCOUNT`
 * query parameter, and returns the server's boolean response model. The client code comes from
 * `IPropertyService` under the `"ClientCode"` key. The request is sent through the injected
 * `IRestSharpProvider`. Any exception along the way produces null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Infrastructure;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RestApiService;
using RequestParameter = QuateLor.Portable.Infrastructure.RequestParameter;

namespace QuateLor.Portable.Services.InvestmentAdvisory
{
    public class InvestmentAdvisoryService : IInvestmentAdvisoryService
    {
        private IRestSharpProvider _restSharpProvider;
        private IPropertyService _propertyService;

        public InvestmentAdvisoryService(IRestSharpProvider restSharpProvider, IPropertyService propertyService)
        {
            _propertyService = propertyService;
            _restSharpProvider = restSharpProvider;
        }

        public async Task<ResponseModel<bool>> GetCheckInvestmentAdvisory()
        {
            try
            {
                var clientCode = _propertyService.GetValueAsync<string>("ClientCode");
                var parameters = new List<RequestParameter>(){
                    new RequestParameter("ACUSTACCOUNT", clientCode),
                };

                return await _restSharpProvider.Get<ResponseModel<bool>>(AppSettings.UrlCheckInvestmentAdvisory, parameters);
            }
            catch (Exception)
            {
                // Null here means the check could not be made. Callers need to treat it
                // differently from a `ResponseModel` whose data is false.
                return null;
            }
        }
    }
}
