/*
 * Fetches the version string for a platform by posting a ProductType to the Version controller,
 * and falls back to "0" when nothing comes back or the call fails. OpenStore opens the
 * TradingConstants.UrlStore link through the Xamarin.Essentials Launcher.
 */
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace QuateLor.Portable.Services.Version
{
    public class VersionService : IVersionService
    {
        private readonly IRequestProvider _request;
        private readonly string _controller;
        public VersionService(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            _controller = StockGatewaySettings.Instance.Controllers.Version;
        }

        public async Task<string> GetVersion(string platform)
        {
            try
            {
                var headers = new System.Collections.Generic.List<RequestParameter>
                {
                };
                // Only the exact string "iOS" selects the iOS source. Any other value, including
                // "ios" or null, is treated as Android.
                if (platform == "iOS")
                    headers.Add(new RequestParameter("ProductType", TradingConstants.TradingSource_iOS));
                else headers.Add(new RequestParameter("ProductType", TradingConstants.TradingSource_Android));
                var response = await _request.PostAsync<string>($"{_controller}", headers);
                // Data is returned as received, so a response with null Data yields null rather
                // than "0".
                if (response != null)
                    return response.Data;
                return "0";
            }
            catch
            {
                // Any exception is caught and turned into "0", the same value as a missing
                // response.
                return "0";
            }
        }

        public Task OpenStore()
        {
            return Launcher.OpenAsync(TradingConstants.UrlStore);
        }
    }
}
