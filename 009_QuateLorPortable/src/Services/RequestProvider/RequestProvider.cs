/*
 * Sends authenticated GET, POST, PUT and DELETE calls to the stock gateway through one shared
 * RestSharp client and turns the replies into ResponseModel objects. Each public method first
 * reads the token from SecureStorage into Token. It then builds a request whose path is the API
 * prefix plus the given uri and adds the parameters: query string for GET, form values for POST
 * and PUT, and a hand-built form string for DELETE. Most methods pass the reply to HandleError,
 * which reads the reply's Code to redirect the user or show an update popup, clears the local
 * cache, and logs the call. GetAsync, PostAsync, PutAsync and DeleteAsync return null when the
 * reply is not successful.
 */
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.Database;
using Newtonsoft.Json;
using Prism.Ioc;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuateLor.Portable.Services.RequestProvider
{
    public class RequestProvider : IRequestProvider
    {
        /// <summary>
        /// Base URL and prefix are read from StockGatewaySettings once, in the constructor, so
        /// later changes to those settings do not reach an existing instance.
        /// </summary>
        private readonly string _gatewayBaseUrl;
        private readonly string _apiPrefix;
        /// <summary>
        /// One client serves every call from this instance, so a setting changed on it, such as the
        /// timeout in PostLoginAsync, stays for the calls that follow.
        /// </summary>
        private readonly IRestClient _restClient;

        /// <summary>
        /// Overwritten at the start of each request method with whatever SecureStorage holds, which
        /// is null when no token is stored.
        /// </summary>
        public string Token { get; set; }

        public RequestProvider()
        {
            _gatewayBaseUrl = StockGatewaySettings.Instance.BaseUrl;
            _apiPrefix = StockGatewaySettings.Instance.ApiVersionPathPrefix;
            // The client is built last because CreateRestClient reads _gatewayBaseUrl, which must
            // already be set.
            _restClient = CreateRestClient();
        }

        public async Task<ResponseModel<TResult>> GetAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters = null)
        {
            // The token is read fresh on every call, so a new login takes effect without
            // recreating this provider.
            Token = await SecureStorage.GetAsync(AccountConstants.Token);
            var restRequest = CreateRestRequest(uri, Method.GET, Token);
            if (parameters != null && parameters.Any())
            {
                foreach (var p in parameters)
                {
                    // Each Value is turned into text with ToString, so a parameter with a null
                    // Value throws before the request is sent.
                    restRequest.AddQueryParameter(p.Name, p.Value.ToString());
                }
            }
            var response = await _restClient.ExecuteGetAsync(restRequest);
            // Only a successful reply is parsed; for any other outcome the caller receives null.
            var datatest = response.IsSuccessful
                ? JsonConvert.DeserializeObject<ResponseModel<TResult>>(response.Content)
                : null;
            // HandleError is async void and is not awaited, so this method can return while a
            // navigation or popup started there is still running.
            this.HandleError<TResult>(response, restRequest.Resource, response.StatusCode.ToString());
            return datatest;
        }

        public async Task<ResponseModel<UpdateSystemDto>> GetShovelAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters = null)
        {
            Token = await SecureStorage.GetAsync(AccountConstants.Token);
            var restRequest = CreateRestRequest(uri, Method.GET, Token);
            if (parameters != null && parameters.Any())
            {
                foreach (var p in parameters)
                {
                    restRequest.AddQueryParameter(p.Name, p.Value.ToString());
                }
            }
            var response = await _restClient.ExecuteGetAsync(restRequest);
            // Unlike the other verbs the body is parsed whatever the status; a null content yields
            // no parsed object.
            string content = response?.Content;
            var data = content == null ? null : JsonConvert.DeserializeObject<ResponseModel<UpdateSystemDto>>(content);
            // On a success reply carrying an update code, HandleError also shows the update popup
            // for this same content.
            this.HandleError<UpdateSystemDto>(response, restRequest.Resource, response.StatusCode.ToString());
            if (data != null)
            {
                // Keeps the raw reply text alongside the parsed object when it has a data part.
                if (data.Data != null)
                    data.Data.Content = content;
                return data;
            }
            return null;
        }

        public async Task<ResponseModel<TResult>> PostAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters)
        {
            Token = await SecureStorage.GetAsync(AccountConstants.Token);
            var restRequest = CreateRestRequest(uri, Method.POST, Token);
            if (parameters != null && parameters.Any())
            {
                foreach (var p in parameters)
                {
                    // Values go through AddBodyParameter so decimals keep a dot separator in the
                    // form body.
                    AddBodyParameter(restRequest, p);
                }
            }

            var response = await _restClient.ExecutePostAsync(restRequest);
            var data = response.IsSuccessful
                ? JsonConvert.DeserializeObject<ResponseModel<TResult>>(response.Content)
                : null;
            this.HandleError<TResult>(response, restRequest.Resource, response.StatusCode.ToString());
            return data;
        }

        public async Task<ResponseModel<TResult>> PostLoginAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters, string idRequest)
        {
            var stopWatch = new Stopwatch();
            try
            {
                Token = await SecureStorage.GetAsync(AccountConstants.Token);
                // The 15000 ms timeout is set on the shared client rather than on this request, so
                // it also applies to later calls made through this provider.
                _restClient.Timeout = 15000;
                var restRequest = CreateRestRequest(uri, Method.POST, Token);
                if (parameters != null && parameters.Any())
                {
                    foreach (var p in parameters)
                    {
                        AddBodyParameter(restRequest, p);
                    }
                }

                // The stopwatch covers only the network call; its elapsed time is logged when the
                // reply cannot be parsed.
                stopWatch.Start();
                var response = await _restClient.ExecutePostAsync(restRequest);
                stopWatch.Stop();
                // Parsed regardless of status, and HandleError is called for maintenance only, so
                // login failures never trigger the redirect codes.
                var data = JsonConvert.DeserializeObject<ResponseModel<TResult>>(response.Content);
                // A null result, for example from an empty body, is logged with the raw content,
                // status, timing and idRequest so that a failed login can be traced.
                if (data == null)
                {
                    CrashesHelper.TrackErrorNetwork("Logger: Response login", new Dictionary<string, string>()
                    {
                        { "Conntent", response.Content },
                        { "Time", stopWatch.ElapsedMilliseconds.ToString()},
                        { "StatusCode", response.StatusCode.ToString()},
                        { "StatusDescription", response.StatusDescription},
                        { "IdRequest", idRequest}
                    });
                }
                // Every login reply that parses without throwing is logged to analytics with its
                // resource path and status text.
                AnalyticHelper.TrackEvent(restRequest.Resource, response.StatusCode.ToString());
                // Maintenance refuses log-in with the notice that every other call shows.
                if (data?.Code == -888888)
                {
                    this.HandleError<TResult>(response, restRequest.Resource, response.StatusCode.ToString());
                }
                return data;
            }
            catch (Exception ex)
            {
                // Any exception is reported with idRequest and turned into a null result instead
                // of reaching the caller. This includes one thrown when parsing a null body.
                stopWatch.Stop();
                CrashesHelper.TrackErrorNetwork(new Exception("Logger: Response login in try catch"), ex.ToString() + "IdRequest la " + idRequest);
                return null;
            }
        }

        public async Task<ResponseModel<TResult>> PutAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters)
        {
            Token = await SecureStorage.GetAsync(AccountConstants.Token);
            var restRequest = CreateRestRequest(uri, Method.PUT, Token);
            if (parameters != null && parameters.Any())
            {
                foreach (var p in parameters)
                {
                    AddBodyParameter(restRequest, p);
                }
            }

            // PUT has no dedicated RestSharp helper here, so the generic ExecuteAsync runs the
            // request with the PUT method set on it.
            var response = await _restClient.ExecuteAsync(restRequest);
            var data = response.IsSuccessful
                ? JsonConvert.DeserializeObject<ResponseModel<TResult>>(response.Content)
                : null;
            this.HandleError<TResult>(response, restRequest.Resource, response.StatusCode.ToString());
            return data;
        }

        public async Task<ResponseModel<TResult>> DeleteAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters)
        {
            Token = await SecureStorage.GetAsync(AccountConstants.Token);
            var restRequest = CreateRestRequest(uri, Method.DELETE, Token);
            if (parameters != null && parameters.Any())
            {
                // Joins the pairs with '&'. For example, a=1 and b=2 give "a=1&b=2&", and the next
                // line trims the last character to "a=1&b=2".
                var formparams = parameters.Aggregate("", (current, parameter) => current + string.Format("{0}={1}&", parameter.Name, parameter.Value));
                formparams = formparams.Substring(0, formparams.Length - 1);
                // The string is sent as a raw body under the form content type; when there are no
                // parameters, no body is added.
                restRequest.AddParameter("application/x-www-form-urlencoded", formparams ?? "", ParameterType.RequestBody);
            }
            var response = await _restClient.ExecuteAsync(restRequest);
            var data = response.IsSuccessful
                ? JsonConvert.DeserializeObject<ResponseModel<TResult>>(response.Content)
                : null;
            this.HandleError<TResult>(response, restRequest.Resource, response.StatusCode.ToString());
            return data;
        }

        #region Helper Methods

        /// <summary>
        /// Json.NET handles any body that RestSharp serializes itself; replies in this class are
        /// parsed directly with JsonConvert instead.
        /// </summary>
        private IRestClient CreateRestClient()
        {
            var restClient = new RestClient(_gatewayBaseUrl)
                .UseSerializer(new JsonNetSerializer());
            return restClient;
        }

        /// <summary>
        /// Adds a POST or PUT parameter; doubles and decimals are sent with a dot whatever the
        /// device's culture.
        /// </summary>
        private static void AddBodyParameter(RestRequest restRequest, RequestParameter p)
        {
            // Hot fix UNIX
            if (p.Value is double || p.Value is decimal)
            {
                // Both types are converted to double first so they share one formatting path: a
                // decimal 12.5 on a comma-decimal device becomes "12.5" rather than "12,5".
                var valueWithDot = Convert.ToDouble(p.Value).ToString(AppSettings.EnglishCultureInfo);
                restRequest.AddParameter(p.Name, valueWithDot);
            }
            else
            {
                // All other values are added unchanged and left to RestSharp to format.
                restRequest.AddParameter(p.Name, p.Value);
            }
        }

        private RestRequest CreateRestRequest(string uri, Method method = Method.GET, string token = "")
        {
            var restRequest = new RestRequest(_apiPrefix + uri, method);
            // Every request declares a form-encoded Content-Type, matching the form bodies built
            // by the POST, PUT and DELETE methods.
            restRequest.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            if (!string.IsNullOrWhiteSpace(token))
            {
                // The token is sent as the whole Authorization value, with no scheme prefix added.
                // A null or blank token sends no header.
                restRequest.AddHeader("Authorization", token);
            }

            return restRequest;
        }

        /// <summary>
        /// Re-parses the reply and acts on its Code. On a failed reply, -123456 leads to the login
        /// page and -1234567 to the change-password page. On a successful reply, -888888 or -555555
        /// shows the update popup. Each action clears the local cache only after its navigation
        /// completes. Any exception inside is discarded, and the finally block still logs the call.
        /// </summary>
        private async void HandleError<TResult>(IRestResponse response, string url, string errorCode)
        {

            try
            {
                var data = JsonConvert.DeserializeObject<ResponseModel<TResult>>(response.Content);
                // Returning here still runs the finally block, so a reply with no parsable body is
                // still logged.
                if (data == null)
                    return;
                if (!response.IsSuccessful)
                {
                    if (data.Code == -123456)// code dang nhao tu mobolie, ban thieu header
                    {
                        // The database service is taken from the App's container so that the cache
                        // is cleared after the login page has been shown.
                        var myApp = Application.Current as App;
                        await myApp.NavigationLogin();
                        var _datservice = myApp.Container.Resolve<IDatabaseService>();
                        _datservice.ClearCacheRealm();
                    }

                    if (data.Code == -1234567)// bat doi mat khau
                    {
                        var myApp = Application.Current as App;
                        await myApp.NavigationChangePwPage();
                        var _datservice = myApp.Container.Resolve<IDatabaseService>();
                        _datservice.ClearCacheRealm();
                    }
                }
                else
                {
                    if (data.Code == -888888 || data.Code == -555555) // Cap nhat he thong
                    {
                        var myApp = Application.Current as App;
                        // The body is parsed a second time as UpdateSystemDto because the popup
                        // needs that shape, whatever TResult was.
                        var result = JsonConvert.DeserializeObject<ResponseModel<UpdateSystemDto>>(response.Content);
                        await myApp.DisplayPopupShovel(result.Data);
                        var _datservice = myApp.Container.Resolve<IDatabaseService>();
                        _datservice.ClearCacheRealm();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                AnalyticHelper.TrackEvent(url, errorCode);
                // Any status other than 200 is reported as an error, including other 2xx codes
                // such as 201.
                if (response != null && response.StatusCode != HttpStatusCode.OK)
                {
                    CrashesHelper.TrackError(url, errorCode);
                }
            }
        }
        #endregion
    }
}
