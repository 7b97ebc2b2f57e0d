/*
 * Calls the gateway's MarPro endpoints. Each method builds its parameter list and calls the shared
 * request provider on a path under the controller route, which is read from settings at
 * construction. It then unwraps the response's Data.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.MarPro
{
    public class MarProService : IMarProService
    {
        private readonly IRequestProvider _request;
        private readonly string _controller;

        public MarProService(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            // The route is copied into a field once, so a later change to the settings instance
            // does not reach a service that already exists.
            _controller = StockGatewaySettings.Instance.Controllers.MarPro;
        }

        public async Task<MarProStockRateInfo> GetMarProStockRateAsync(string stockCode)
        {
            var param = new List<RequestParameter> { new RequestParameter("symbol", stockCode) };
            var result = await _request.GetAsync<MarProStockRateInfo>($"{_controller}/rate", param);
            // The null-conditional yields null both when the provider returns no wrapper and when
            // the wrapper's Data is null, so callers must check for null.
            return result?.Data;
        }

        public async Task<MarProDetailResponse> GetClientMarProDetailsAsync()
        {
            // Passing null instead of a parameter list means this call sends no request parameters
            // of its own.
            var result = await _request.GetAsync<MarProDetailResponse>($"{_controller}/stock_detail", null);
            return result?.Data;
        }

        public async Task<MarProQuotaResponse> GetClientMarProQuotaAsync()
        {
            var result = await _request.GetAsync<MarProQuotaResponse>($"{_controller}/quota", null);
            return result?.Data;
        }

        /// <summary>
        /// The same 'quota' path serves three verbs in this class: GET in GetClientMarProQuotaAsync
        /// reads the quota, POST here requests a new one, and DELETE in
        /// GetResponseCancelLimitChange cancels a change by ID.
        /// </summary>
        public async Task<RequestNewQuotaResponse> RequestNewQuotaAsync(long quota, string tradingAccount)
        {
            var param = new List<RequestParameter>
            {
                new RequestParameter("Marmax", quota),
                new RequestParameter("TradingPassword", tradingAccount)
            };
            var result = await _request.PostAsync<RequestNewQuotaResponse>($"{_controller}/quota", param);
            return result?.Data;
        }

        public async Task<CancelLimitChageInfo> GetResponseCancelLimitChange(long ID)
        {
            var param = new List<RequestParameter>
            {
                new RequestParameter("ID", ID)
            };
            var result = await _request.DeleteAsync<CancelLimitChageInfo>($"{_controller}/quota", param);
            return result?.Data;
        }
    }
}
