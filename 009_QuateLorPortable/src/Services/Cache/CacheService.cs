/*
 * Gets stock price data and error-code tables from the gateway's cache controller through the
 * injected IRequestProvider. The controller path is read once, at construction, from the
 * StockGatewaySettings singleton. Every endpoint is built from that path. Each method awaits a
 * typed GET and returns only the inner Table collection. The three error-code lookups hit the same
 * endpoint and differ only in the code query value (0, 1 or 2) and the model they deserialize
 * into.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Services.RequestProvider;
using RequestParameter = QuateLor.Portable.Models.StockGatewayModel.RequestParameter;
using QuateLor.Portable.Models.StockGatewayModel;

namespace QuateLor.Portable.Services.Cache
{
    public class CacheService : ICacheService
    {
        private readonly IRequestProvider _request;
        private readonly string _controller;
        public CacheService(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            // Read once here, so a later change to the settings does not affect an existing
            // instance.
            _controller = StockGatewaySettings.Instance.Controllers.Cache;
        }

        public async Task<IEnumerable<CachePriceOrder>> GetCachePrice(string StockCode)
        {
            var requestParameters = new List<RequestParameter>
            {
                new RequestParameter("code", StockCode),
            };
            var _table = await _request.GetAsync<CachePriceOrderResource>($"{_controller}/stock_info/ezgateway", requestParameters);
            // The null-conditional chain returns null, not an empty list, when either the response
            // or its Data is missing.
            return _table?.Data?.Table;
        }

        public async Task<IEnumerable<AccountErrorCodeInfo>> GetAccountErrorCode()
        {
            // The code selector is written straight into the URL, so no parameter list is passed.
            var _table = await _request.GetAsync<TableModel<IEnumerable<AccountErrorCodeInfo>>>($"{_controller}/error_code/ezgateway?code=1", null);
            return _table?.Data?.Table;
        }

        public async Task<IEnumerable<ErrorCodeInfo>> GetErrorCodeEztrade()
        {
            var _table = await _request.GetAsync<ErrorCodeData>($"{_controller}/error_code/ezgateway?code=0", null);
            return _table?.Data?.Table;
        }

        public async Task<IEnumerable<ErrorCodeInfoFuture>> GetErrorCodeEzFuture()
        {
            var _table = await _request.GetAsync<ErrorCodeDataFuture>($"{_controller}/error_code/ezgateway?code=2", null);
            return _table?.Data?.Table;
        }
    }
}
