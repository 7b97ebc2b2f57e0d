/*
 * Fetches company financial statements and ratios from the Quademex gateway through the injected
 * IRequestProviderQuademex, and errors never reach the caller. The five statement methods build
 * the same six query parameters and differ only in the endpoint path. GetYear and GetPeriod derive
 * the reporting year and month from the current clock, so results depend on when the call is made.
 * A payload is unwrapped only when the response's Code equals 1. A null response, any other code
 * or any exception yields a newly constructed empty model, so callers cannot tell a failed request
 * from an empty report.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.QuademexGateway;
using QuateLor.Portable.Models.QuademexGatewayModel;
using QuateLor.Portable.Services.RequestProviderQuademex;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.CompanyFinancial
{
    public class CompanyFinancialService : ICompanyFinancialService
    {
        private readonly IRequestProviderQuademex _provider;
        public CompanyFinancialService(IRequestProviderQuademex requestProvider)
        {
            _provider = requestProvider;
        }
        /// <summary>
        /// Returns the balance sheet for one stock. The year and period come from the local clock,
        /// and dataType is always 1.
        /// </summary>
        public async Task<FinancialBalance> GetFinancialBalance(string dateType, string stockCode, int language)
        {
            // Only the exact Id of AppSettings.LanguageVI gives "VN". Every other integer,
            // including unknown ids, falls back to "EN".
            var languageString = language == AppSettings.LanguageVI.Id ? "VN" : "EN";
            try
            {
                // GetYear and GetPeriod each read DateTime.Now separately, so the pair could
                // straddle a month boundary if the call runs exactly at midnight at a quarter's
                // end.
                List<RequestParameterQuademex> _requestParameters = new List<RequestParameterQuademex>
                {
                    new RequestParameterQuademex ("year", GetYear(dateType)),
                    new RequestParameterQuademex ("dateType", dateType),
                    new RequestParameterQuademex ("period",GetPeriod(dateType)),
                    new RequestParameterQuademex ("stockCode",stockCode),
                    new RequestParameterQuademex ("language",languageString),
                    new RequestParameterQuademex ("dataType",1)

                };
                ResponseModelQuademex<FinancialBalance> responseJsonQuademex = new ResponseModelQuademex<FinancialBalance>();
                responseJsonQuademex = await _provider.GetAsync<FinancialBalance>($"api/CompanyFinancialApi/GetFinancial_Balance", _requestParameters);
                // Code 1 is the only status treated as success. The Data it carries is returned as
                // is, even if it is null.
                if (responseJsonQuademex != null && responseJsonQuademex.Code == 1)
                {
                    return responseJsonQuademex.Data;
                }
                // Reached on a null response or a non-1 code. It returns an empty instance, not
                // null.
                return new FinancialBalance();
            }
            catch
            {
                // This bare catch also swallows exceptions thrown by GetYear or GetPeriod, such as
                // a null dateType.
                return new FinancialBalance();
            }
        }
        /// <summary>
        /// Same request shape and fallbacks as GetFinancialBalance, sent to the cash-flow data
        /// endpoint. The response is deserialized into FinancialBalance as well.
        /// </summary>
        public async Task<FinancialBalance> GetFinancialCashFlowData(string dateType, string stockCode, int language)
        {
            var languageString = language == AppSettings.LanguageVI.Id ? "VN" : "EN";
            try
            {
                List<RequestParameterQuademex> _requestParameters = new List<RequestParameterQuademex>
                {
                    new RequestParameterQuademex ("year", GetYear(dateType)),
                    new RequestParameterQuademex ("dateType", dateType),
                    new RequestParameterQuademex ("period",GetPeriod(dateType)),
                    new RequestParameterQuademex ("stockCode",stockCode),
                    new RequestParameterQuademex ("language",languageString),
                    new RequestParameterQuademex ("dataType",1)

                };
                ResponseModelQuademex<FinancialBalance> responseJsonQuademex = new ResponseModelQuademex<FinancialBalance>();
                responseJsonQuademex = await _provider.GetAsync<FinancialBalance>($"api/CompanyFinancialApi/GetFinancial_CashFlowData", _requestParameters);
                if (responseJsonQuademex != null && responseJsonQuademex.Code == 1)
                {
                    return responseJsonQuademex.Data;
                }
                return new FinancialBalance();
            }
            catch
            {
                return new FinancialBalance();
            }
        }
        /// <summary>
        /// Identical to the other statement calls except for the endpoint path, which here is the
        /// direct cash-flow report.
        /// </summary>
        public async Task<FinancialBalance> GetFinancialCashFlowDirect(string dateType, string stockCode, int language)
        {
            var languageString = language == AppSettings.LanguageVI.Id ? "VN" : "EN";
            try
            {
                List<RequestParameterQuademex> _requestParameters = new List<RequestParameterQuademex>
                {
                    new RequestParameterQuademex ("year", GetYear(dateType)),
                    new RequestParameterQuademex ("dateType", dateType),
                    new RequestParameterQuademex ("period",GetPeriod(dateType)),
                    new RequestParameterQuademex ("stockCode",stockCode),
                    new RequestParameterQuademex ("language",languageString),
                    new RequestParameterQuademex ("dataType",1)

                };
                ResponseModelQuademex<FinancialBalance> responseJsonQuademex = new ResponseModelQuademex<FinancialBalance>();
                responseJsonQuademex = await _provider.GetAsync<FinancialBalance>($"api/CompanyFinancialApi/GetFinancial_CashFlowDirect", _requestParameters);
                if (responseJsonQuademex != null && responseJsonQuademex.Code == 1)
                {
                    return responseJsonQuademex.Data;
                }
                return new FinancialBalance();
            }
            catch
            {
                return new FinancialBalance();
            }
        }
        /// <summary>
        /// Income statement request. It has the same parameters, success check on Code 1 and
        /// empty-model fallback as the other statement methods.
        /// </summary>
        public async Task<FinancialBalance> GetFinancialIncStatement(string dateType, string stockCode, int language)
        {
            var languageString = language == AppSettings.LanguageVI.Id ? "VN" : "EN";
            try
            {
                List<RequestParameterQuademex> _requestParameters = new List<RequestParameterQuademex>
                {
                    new RequestParameterQuademex ("year", GetYear(dateType)),
                    new RequestParameterQuademex ("dateType", dateType),
                    new RequestParameterQuademex ("period",GetPeriod(dateType)),
                    new RequestParameterQuademex ("stockCode",stockCode),
                    new RequestParameterQuademex ("language",languageString),
                    new RequestParameterQuademex ("dataType",1)

                };
                ResponseModelQuademex<FinancialBalance> responseJsonQuademex = new ResponseModelQuademex<FinancialBalance>();
                responseJsonQuademex = await _provider.GetAsync<FinancialBalance>($"api/CompanyFinancialApi/GetFinancial_IncStatement", _requestParameters);
                if (responseJsonQuademex != null && responseJsonQuademex.Code == 1)
                {
                    return responseJsonQuademex.Data;
                }
                return new FinancialBalance();
            }
            catch
            {
                return new FinancialBalance();
            }
        }

        /// <summary>
        /// Ratio details request. It reuses the year, period, language and dataType parameters of
        /// the statement methods.
        /// </summary>
        public async Task<FinancialBalance> GetFinancialRatiosDetails(string dateType, string stockCode, int language)
        {
            var languageString = language == AppSettings.LanguageVI.Id ? "VN" : "EN";
            try
            {
                List<RequestParameterQuademex> _requestParameters = new List<RequestParameterQuademex>
                {
                    new RequestParameterQuademex ("year", GetYear(dateType)),
                    new RequestParameterQuademex ("dateType", dateType),
                    new RequestParameterQuademex ("period",GetPeriod(dateType)),
                    new RequestParameterQuademex ("stockCode",stockCode),
                    new RequestParameterQuademex ("language",languageString),
                    new RequestParameterQuademex ("dataType",1)

                };
                ResponseModelQuademex<FinancialBalance> responseJsonQuademex = new ResponseModelQuademex<FinancialBalance>();
                responseJsonQuademex = await _provider.GetAsync<FinancialBalance>($"api/CompanyFinancialApi/GetFinancial_RatiosDetails", _requestParameters);
                if (responseJsonQuademex != null && responseJsonQuademex.Code == 1)
                {
                    return responseJsonQuademex.Data;
                }
                return new FinancialBalance();
            }
            catch
            {
                return new FinancialBalance();
            }
        }
        /// <summary>
        /// Unlike the statement methods, this sends only the stock-code list, passed through
        /// unchanged. It uses no language or date parameters and a path outside
        /// api/CompanyFinancialApi.
        /// </summary>
        public async Task<RatiosResource> GetTabRatiosView(string listStockCode)
        {
            try
            {
                List<RequestParameterQuademex> _requestParameters = new List<RequestParameterQuademex>
                {
                    new RequestParameterQuademex ("lstStockCode", listStockCode),
                };
                ResponseModelQuademex<RatiosResource> responseJsonQuademex = new ResponseModelQuademex<RatiosResource>();
                responseJsonQuademex = await _provider.GetAsync<RatiosResource>($"Financial/GetTabRatiosView", _requestParameters);
                if (responseJsonQuademex != null && responseJsonQuademex.Code == 1)
                {
                    return responseJsonQuademex.Data;
                }
                return new RatiosResource();
            }
            catch
            {
                return new RatiosResource();
            }
        }
        /// <summary>
        /// Chooses the report year paired with GetPeriod. Yearly requests always get last year.
        /// Other date types get the current year from April on, and last year in January to March.
        /// For example, a quarterly call in month 8 sends the current year with period 6, while one
        /// in month 2 sends last year with period 12.
        /// </summary>
        private int GetYear(string dateType)
        {
            // Equals is called on dateType, so a null argument throws here. The calling method's
            // catch turns that into an empty model.
            if (!dateType.Equals(AppSettings.DateTypeYear) && DateTime.Now.Month > 3)
            {
                return DateTime.Now.Year;
            }
            return DateTime.Now.Year - 1;
        }
        /// <summary>
        /// Maps the date type to the period sent with the year from GetYear. Yearly requests
        /// always get 12; otherwise the period is the last quarter-end month before the current
        /// quarter, e.g. in May (month 5) it returns 3, and in February it returns 12 for the full
        /// prior year.
        /// </summary>
        private int GetPeriod(string dateType)
        {
            // The same yearly check as GetYear, so a yearly request always pairs period 12 with
            // the previous year.
            if (dateType.Equals(AppSettings.DateTypeYear))
            {
                return 12;
            }
            else
            {
                int month = DateTime.Now.Month;
                // January to March wrap around to month 12, which pairs with the year sent as
                // DateTime.Now.Year - 1; for later quarters the year is the current
                // calendar year.
                if (month <= 3)
                {
                    return 12;
                }
                else if (month <= 6)
                {
                    return 3;
                }
                else if (month <= 9)
                {
                    return 6;
                }
                else
                {
                    return 9;
                }
            }
        }
    }

}
