/*
 * Fetches put-through data with HTTP GET from two configured endpoints, HSX and HNX, each called
 * with the query parameter s=pt. The private helpers check network availability, add the query
 * parameters, and deserialize the JSON body with Json.NET: a single PutThrough for HSX and a list
 * for HNX. The helpers throw when there is no network and return null on an unsuccessful response.
 * The public methods catch any exception and also return null, so callers see null for every
 * failure.
 */
using QuateLor.Portable.Infrastructure;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.StockDetail;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.PutThroughs
{
    public class PutThroughService : IPutThroughService
    {
        private static async Task<PutThrough> RequestHSXServiceAsync<T>(IReadOnlyCollection<RequestParameter> parameters = null)
        {
            if (!NetworkStateMonitor.NetworkIsReady())
            {
                throw new Exception("Internet connection error");
            }

            try
            {
                // A new RestClient is created on each call, using the URL read from AppSettings at
                // that moment.
                var client = new RestClient(AppSettings.PutThroughHsxUrl);
                var requestHosePut = new RestRequest();
                // A null or empty parameter list sends the request with no query string.
                if (parameters != null && parameters.Any())
                {
                    foreach (var parameter in parameters)
                    {
                        requestHosePut.AddQueryParameter(parameter.Name, parameter.Value);
                    }
                }

                var response = await client.ExecuteGetTaskAsync(requestHosePut);

                // An unsuccessful status returns null without reading the body, while exceptions
                // thrown during the request propagate to the caller.
                if (!response.IsSuccessful)
                {
                    return default(PutThrough);
                }

                return response == null ? null : JsonConvert.DeserializeObject<PutThrough>(response.Content);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        private static async Task<IList<T>> RequestHNXServiceAsync<T>(IReadOnlyCollection<RequestParameter> parameters = null)
        {
            if (!NetworkStateMonitor.NetworkIsReady())
            {
                throw new Exception("Internet connection error");
            }
            try
            {
                var client = new RestClient(AppSettings.PutThroughHnxUrl);
                var requestHaPut = new RestRequest();
                if (parameters != null && parameters.Any())
                {
                    foreach (var parameter in parameters)
                    {
                        requestHaPut.AddQueryParameter(parameter.Name, parameter.Value);
                    }
                }

                var response = await client.ExecuteGetTaskAsync(requestHaPut);
                if (!response.IsSuccessful)
                {
                    return default(IList<T>);
                }

                // The body is deserialized as a list of T, so an empty JSON array gives an empty
                // list rather than null.
                return response == null ? null : JsonConvert.DeserializeObject<List<T>>(response.Content);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public async Task<IEnumerable<PutThroughObject>> GetPutThroughHNX()
        {
            try
            {
                var result = await RequestHNXServiceAsync<PutThroughObject>(new List<RequestParameter>
                {
                    new RequestParameter("s", "pt")
                });

                return result;
            }
            catch (Exception ex)
            {
                // This covers the no-network exception as well as HTTP and JSON errors.
                return null;
            }
        }

        public async Task<PutThrough> GetPutThroughHSX()
        {
            try
            {
                var result = await RequestHSXServiceAsync<IEnumerable<PutThrough>>(new List<RequestParameter>
                {
                    new RequestParameter("s", "pt")
                });

                return result;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
