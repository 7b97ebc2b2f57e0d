/*
 * Fetches one exchange status string from the `AppSettings.InfoServiceHoUrl` gateway. The private
 * helper returns the raw response body, an empty string for an unsuccessful response, or null when
 * sending throws. `GetMarketStatusHO` sends the "ss_ho" query and strips quote characters from
 * whatever text comes back.
 */
using Xamarin.Essentials;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Exceptions;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuateLor.Portable.Infrastructure
{
    public class InfoServiceHO : IInfoServiceHO
    {
        private readonly RestClient _client;
        /// <summary>
        /// Overwritten with a new GET request on every call, so it only ever holds the latest
        /// request.
        /// </summary>
        private RestRequest _request;

        public InfoServiceHO()
        {
            _client = new RestClient(AppSettings.InfoServiceHoUrl);
        }

        /// <summary>
        /// The type argument is not used; the result is always the body text. Only the connectivity
        /// check can throw out of this method, because every exception inside the try becomes null.
        /// </summary>
        private async Task<string> RequestServiceAsync<T>(IReadOnlyCollection<RequestParameter> parameters = null)
        {
            if (!NetworkStateMonitor.NetworkIsReady())
            {
                throw new NetworkErrorException("Internet connection error");
            }

            try
            {
                _request = new RestRequest(Method.GET);
                IRestResponse response = null;

                if (parameters != null && parameters.Any())
                {
                    foreach (var param in parameters)
                    {
                        _request.AddQueryParameter(param.Name, param.Value);
                    }
                }
                response = await _client.ExecuteGetTaskAsync(_request);

                if (response == null || !response.IsSuccessful)
                {
                    return "";
                }

                return response.Content;
            }
            catch
            {
                return null;
            }

        }
        public async Task<string> GetMarketStatusHO()
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "ss_ho"),
                };

                // Strips all double and single quotes from the body. A null body from the catch
                // path is treated as an empty body, and only NetworkErrorException is
                // caught below.
                return ((await RequestServiceAsync<string>(parameters)) ?? "").Replace("\"","").Replace("'","");
            }
            catch (NetworkErrorException)
            {
                return "";
            }
        }
    }
}
