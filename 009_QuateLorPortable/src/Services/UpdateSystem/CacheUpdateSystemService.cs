/*
 * Fetches an UpdateSystemDto from the "get" endpoint under the Shovel controller through the
 * provider's GetShovelAsync, always asking for market_id "ALL". A missing response gives null.
 * Otherwise the response's Data is returned, and it may itself be null.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.UpdateSystem
{
    public class CacheUpdateSystemService : ICacheUpdateSystemService
    {
        private readonly IRequestProvider _request;
        private readonly string _controller;
        public CacheUpdateSystemService(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            _controller = StockGatewaySettings.Instance.Controllers.Shovel;
        }

        public async Task<UpdateSystemDto> GetCacheShovel()
        {
            try
            {
                var listParameters = new List<RequestParameter>()
                {
                    new RequestParameter("market_id", "ALL")
                };
                var response = await _request.GetShovelAsync<UpdateSystemDto>($"{_controller}/get", listParameters);
                if (response == null)
                    return null;
                return response.Data;
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace, so every
                // failure reaches the caller unchanged, as if there were no try block.
                throw;
            }
        }
    }
}
