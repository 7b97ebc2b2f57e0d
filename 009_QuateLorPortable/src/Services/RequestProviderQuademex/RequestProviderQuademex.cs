/*
 * Sends DELETE, GET, POST and PUT calls to a gateway whose base URL and path prefix come from
 * QuademexGatewaySettings, and attaches the token read from SecureStorage in the constructor as
 * the Authorization header. Each verb method builds a request through CreateRestRequest and stores
 * it in _restRequest. It then adds the parameters in its own way and runs the request on the
 * single RestClient made in the constructor. A successful body is deserialized into
 * ResponseModelQuademex<TResult>; an unsuccessful response gives null, so callers must check for
 * null.
 */
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Models.QuademexGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace QuateLor.Portable.Services.RequestProviderQuademex
{
    public class RequestProviderQuademex : IRequestProviderQuademex
    {
        /// <summary>
        /// Read once in the constructor, so a later change to the settings does not reach an
        /// existing instance.
        /// </summary>
        private readonly string _gatewayBaseUrl;
        private readonly string _apiPrefix;
        /// <summary>
        /// Built after _gatewayBaseUrl is assigned, because CreateRestClient reads that field;
        /// creating it earlier would give the client an unset base URL.
        /// </summary>
        private readonly IRestClient _restClient;
        /// <summary>
        /// Holds the most recent request: every verb method replaces it before executing, so all
        /// calls on this instance share this one field.
        /// </summary>
        private IRestRequest _restRequest;
        /// <summary>
        /// Each request copies Token when it is created, so assigning a new value affects only
        /// requests built afterwards.
        /// </summary>
        public string Token { get; set; }
        public RequestProviderQuademex()
        {
            // Waits on the asynchronous SecureStorage read with .Result, so the token is set
            // before the constructor continues.
            Token = SecureStorage.GetAsync(AccountConstants.Token).Result;
            _gatewayBaseUrl = QuademexGatewaySettings.Instance.QuadeMexUrl;
            _apiPrefix = QuademexGatewaySettings.Instance.QuademexApi;
            _restClient = CreateRestClient();
        }

        public async Task<ResponseModelQuademex<TResult>> DeleteAsync<TResult>(string uri, IReadOnlyCollection<RequestParameterQuademex> parameters)
        {
            _restRequest = CreateRestRequest(uri, method: Method.DELETE, Token);
            if (parameters != null && parameters.Any())
            {
                // DELETE sends its parameters as a form-encoded body rather than a query string:
                // Aggregate joins name=value& pairs, e.g. TransId=5 and Kind=2 give
                // "TransId=5&Kind=2&", and the next line drops the trailing '&'. The values are
                // inserted as they are, without URL encoding.
                var queryString = parameters.Aggregate("", (current, parameter) => current + $"{parameter.Name}={parameter.Value}&");
                // The Any() check guarantees at least one pair, so the string always ends in '&'
                // and Length - 1 is never negative.
                queryString = queryString.Substring(0, queryString.Length - 1);
                _restRequest.AddParameter("application/x-www-form-urlencoded", queryString ?? "", ParameterType.RequestBody);
            }
            var response = await _restClient.ExecuteTaskAsync(_restRequest);
            return response.IsSuccessful ? JsonConvert.DeserializeObject<ResponseModelQuademex<TResult>>(response.Content) : null;
        }

        public async Task<ResponseModelQuademex<TResult>> GetAsync<TResult>(string uri, IReadOnlyCollection<RequestParameterQuademex> parameters = null)
        {
            _restRequest = CreateRestRequest(uri, method: Method.GET, Token);
            if (parameters != null && parameters.Any())
            {
                foreach (var parameter in parameters)
                {
                    // For GET, each parameter becomes a query-string pair, and its value is turned
                    // into text with ToString.
                    _restRequest.AddQueryParameter(parameter.Name, parameter.Value.ToString());
                }
            }
            var response = await _restClient.ExecuteGetTaskAsync(_restRequest);
            return response.IsSuccessful ? JsonConvert.DeserializeObject<ResponseModelQuademex<TResult>>(response.Content) : null;
        }

        public async Task<ResponseModelQuademex<TResult>> PostAsync<TResult>(string uri, IReadOnlyCollection<RequestParameterQuademex> parameters)
        {
            _restRequest = CreateRestRequest(uri, method: Method.POST, Token);
            if (parameters != null && parameters.Any())
            {
                foreach (var parameter in parameters)
                {
                    // AddParameter with only a name and value adds a GetOrPost parameter, which
                    // RestSharp sends in the form body of a POST or PUT.
                    _restRequest.AddParameter(parameter.Name, parameter.Value);
                }
            }
            var response = await _restClient.ExecutePostTaskAsync(_restRequest);
            return response.IsSuccessful ? JsonConvert.DeserializeObject<ResponseModelQuademex<TResult>>(response.Content) : null;
        }

        public async Task<ResponseModelQuademex<TResult>> PutAsync<TResult>(string uri, IReadOnlyCollection<RequestParameterQuademex> parameters)
        {
            _restRequest = CreateRestRequest(uri, method: Method.PUT, Token);
            if (parameters != null && parameters.Any())
            {
                foreach (var parameter in parameters)
                {
                    _restRequest.AddParameter(parameter.Name, parameter.Value);
                }
            }
            // PUT has no verb-specific execute call here, so the general ExecuteTaskAsync runs it
            // using the method set on the request.
            var response = await _restClient.ExecuteTaskAsync(_restRequest);
            return response.IsSuccessful ? JsonConvert.DeserializeObject<ResponseModelQuademex<TResult>>(response.Content) : null;
        }
        private IRestClient CreateRestClient()
        {
            return new RestClient(_gatewayBaseUrl)
                        .UseSerializer(new JsonNetSerializer());
        }

        private RestRequest CreateRestRequest(string uri, Method method = Method.GET, string token = "")
        {
            // The prefix and uri are joined directly with no separator, e.g. prefix "api/" and uri
            // "transfer/order" give "api/transfer/order".
            var restRequest = new RestRequest($"{_apiPrefix}{uri}", method);
            restRequest.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            // An empty or whitespace-only token adds no Authorization header at all. Any other
            // token is sent exactly as stored, with no scheme added.
            if (!string.IsNullOrWhiteSpace(token))
            {
                restRequest.AddHeader("Authorization", token);
            }

            return restRequest;
        }
    }
}
