/*
 * Sends plain HTTP calls to absolute URLs through one RestSharp client that has no base address,
 * and deserializes each reply body into the caller's type with Json.NET. Each verb method builds a
 * new request, stores it in a shared field, puts any parameters in the query string and executes
 * it. It returns default(T) when the body is null or any step throws. Exceptions go to
 * CrashesHelper; only Get also logs each call to analytics and reports statuses other than OK.
 */
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Infrastructure;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.RestApiService
{
    public class RestSharpProvider : IRestSharpProvider
    {
        private IRestClient _restClient;
        /// <summary>
        /// Holds the most recently built request; each verb method overwrites it before executing,
        /// and all calls on this instance share the field.
        /// </summary>
        private IRestRequest _restRequest;
        public RestSharpProvider()
        {
            // No base URL is given, so every url passed to the verb methods must be absolute.
            _restClient = new RestClient();
        }

        private IRestRequest CreateRestRequesttest(Method method)
        {
            var restRequest = new RestRequest(method);

            return restRequest;
        }

        public async Task<T> Get<T>(string url, IReadOnlyCollection<RequestParameter> parameters = null)
        {
            // Starts empty so that the finally block also covers a call that never produced a
            // response: an exception thrown before the status is read leaves "", which is then
            // reported as an error.
            string statusCode = "";
            var stopWatch = new Stopwatch();
            try
            {
                stopWatch.Start();
                _restRequest = CreateRestRequest(url);
                if (parameters != null && parameters.Any())
                {
                    foreach (var p in parameters)
                    {
                        _restRequest.AddQueryParameter(p.Name, p.Value.ToString());
                    }
                }

                // The reply is fetched typed as object, but the result is built below by
                // deserializing the raw Content into T.
                var response = await _restClient.ExecuteAsync<object>(_restRequest);
                statusCode = response.StatusCode.ToString();
                // Content that cannot be parsed as T throws, and the catch turns that into
                // default(T) as well.
                if (response.Content != null) return JsonConvert.DeserializeObject<T>(response.Content);

                return default(T);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return default(T);
            }
            finally
            {
                stopWatch.Stop();
                AnalyticHelper.TrackEvent(url, statusCode);
                // The comparison uses the status enum's name, so only HttpStatusCode.OK counts as
                // success, and the empty value left by an early exception is reported too.
                if (statusCode != "OK")
                {
                    CrashesHelper.TrackError(url, statusCode);
                }
            }
        }

        private RestRequest CreateRestRequest(string uri, Method method = Method.GET)
        {
            var restRequest = new RestRequest(uri, method);

            return restRequest;
        }

        public async Task<T> Post<T>(string url, IReadOnlyCollection<RequestParameter> parameters = null)
        {
            try
            {
                _restRequest = CreateRestRequest(url, Method.POST);
                if (parameters != null && parameters.Any())
                {
                    foreach (var p in parameters)
                    {
                        // POST parameters go in the query string, not the body; a null Value
                        // throws and is handled by the catch below.
                        _restRequest.AddQueryParameter(p.Name, p.Value.ToString());
                    }
                }

                var response = await _restClient.ExecuteAsync<object>(_restRequest);
                if (response.Content != null) return JsonConvert.DeserializeObject<T>(response.Content);

                return default(T);
            }
            catch (Exception ex)
            {
                // Unlike Get, a failure here is only reported as an exception, and no analytics
                // event or status is recorded.
                CrashesHelper.TrackError(ex);

            }
            return default(T);
        }

        public async Task<T> Put<T>(string url, IReadOnlyCollection<RequestParameter> parameters = null)
        {
            try
            {
                _restRequest = CreateRestRequest(url, Method.PUT);
                if (parameters != null && parameters.Any())
                {
                    foreach (var p in parameters)
                    {
                        // As with Post, PUT parameters are sent in the query string.
                        _restRequest.AddQueryParameter(p.Name, p.Value.ToString());
                    }
                }

                var response = await _restClient.ExecuteAsync<object>(_restRequest);
                if (response.Content != null) return JsonConvert.DeserializeObject<T>(response.Content);

                return default(T);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);

            }
            return default(T);
        }

        public async Task<T> Delete<T>(string url, IReadOnlyCollection<RequestParameter> parameters = null)
        {
            try
            {
                _restRequest = CreateRestRequest(url, Method.DELETE);
                if (parameters != null && parameters.Any())
                {
                    foreach (var p in parameters)
                    {
                        // DELETE parameters are likewise sent in the query string, each Value
                        // converted with ToString.
                        _restRequest.AddQueryParameter(p.Name, p.Value.ToString());
                    }
                }

                var response = await _restClient.ExecuteAsync<object>(_restRequest);
                if (response.Content != null) return JsonConvert.DeserializeObject<T>(response.Content);

                return default(T);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);

            }
            return default(T);
        }

    }

}
