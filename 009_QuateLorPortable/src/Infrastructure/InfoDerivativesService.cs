/*
 * Fetches derivatives data from one configured service address, choosing the dataset with the "s"
 * query parameter and, for quotes, a list name with "l". Each public method builds its
 * RequestParameter list and awaits the shared generic RequestServiceAsync, which checks the
 * network, sends the request and deserializes the response body as JSON into the requested type.
 * Every public method catches any exception, including an unavailable network, and returns an
 * empty collection or a new QuoteDSList instead, so callers cannot tell a failure from an empty
 * result.
 */
using QuateLor.Portable.Core;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.Derivatives;
using QuateLor.Portable.Models.Derivatves;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuateLor.Portable.Infrastructure
{
    public class InfoDerivativesService: IInfoDerivativesService
    {
        static async Task<T> RequestServiceAsync<T>(IReadOnlyCollection<RequestParameter> parameters = null)
        {
            // The network is checked before any client is built, so no request is attempted
            // offline; the thrown exception ends up in the public methods' catch blocks.
            if (!NetworkStateMonitor.NetworkIsReady())
                throw new Exception("Internet connection error");

            try
            {
                RestClient restClient = new RestClient(AppSettings.InfoDerivativesServiceUrl);
                RestRequest request = new RestRequest();

                // A null or empty collection sends the request with no query string.
                if (parameters != null && parameters.Any())
                {
                    foreach (var param in parameters)
                    {
                        request.AddQueryParameter(param.Name, param.Value);
                    }
                }

                var response = await restClient.ExecuteTaskAsync(request);

                // The body is deserialized without looking at the response status, so the result
                // depends only on the content.
                return JsonConvert.DeserializeObject<T>(response.Content);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task<IEnumerable<BasicDS>> GetBasicDS()
        {
            try
            {
                return await RequestServiceAsync<IEnumerable<BasicDS>>(
                    new List<RequestParameter>()
                    {
                        new RequestParameter("s","basic_ds")
                    });
            }
            catch
            {
                return new List<BasicDS>();
            }
        }

        public async Task<IEnumerable<string>> GetBasketDS()
        {
            try
            {
                // The first Data entry of this wrapper holds a comma-separated string: "A,B,C"
                // yields three items.
                var rs = await RequestServiceAsync<BasketDSInfo>(
                    new List<RequestParameter>()
                    {
                        new RequestParameter("s","basket_ds")
                    });

                // An empty list or an empty string gives an empty result. A null rs or Data
                // throws, and the catch also turns that into an empty list.
                if(rs.Data.Any() && !string.IsNullOrEmpty(rs.Data[0].Data))
                {
                    return rs.Data[0].Data.Split(',');
                }

                return new List<string>();
            }
            catch
            {
                return new List<string>();
            }
        }

        public async Task<QuoteDSList> GetQuoteDS(string quoteName)
        {
            //s = quote_ds & l = VN30F2111
            try
            {
                return await RequestServiceAsync<QuoteDSList>(
                    new List<RequestParameter>()
                    {
                        new RequestParameter("s", "quote_ds"),
                        new RequestParameter("l",quoteName)
                    });
            }
            catch
            {
                return new QuoteDSList();
            }
        }

        public async Task<IEnumerable<QuoteDSList>> GetQuoteDSList()
        {
            try
            {
                // The fixed list name "HNXDSAll" is sent in place of a caller's quote name, and
                // the body is read as a collection of QuoteDSList.
                return await RequestServiceAsync<IEnumerable<QuoteDSList>>(
                    new List<RequestParameter>()
                    {
                        new RequestParameter("s","quote_ds"),
                        new RequestParameter("l","HNXDSAll")
                    });
            }
            catch
            {
                return new List<QuoteDSList>();
            }
        }
    }

    /// <summary>
    /// Holds one query-string name/value pair, which RequestServiceAsync adds to the request in
    /// list order.
    /// </summary>
    public class RequestParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public RequestParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
