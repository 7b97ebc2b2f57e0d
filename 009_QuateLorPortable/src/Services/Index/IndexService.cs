/*
 * Fetches stock market index data over HTTP and returns it as `IndexDto` lists, as a single
 * `IndexModel`, as a market status string or as an untyped JSON object. One `RestClient` and one
 * GET request live for the life of the service and are reused by every call. Each call first sets
 * `BaseUrl` to the target URL and then executes the request. `GetIndexAll` builds on the two
 * per-exchange getters, and `GetOneIndex` builds on `GetIndexAll`. Failures come back as null
 * rather than exceptions, and `GetDataIndex` also reports them through `CrashesHelper`.
 */
using Newtonsoft.Json;
using QuateLor.Portable.Configurations;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using QuateLor.Portable.Helpers.Appcenter;

using RestSharp;

using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models;
using System.Net;

namespace QuateLor.Portable.Services.Index
{
    /// <summary>
    /// Every public method writes `BaseUrl` on the shared `_restClient` and then awaits
    /// `ExecuteAsync` on it, so calls on one instance must not overlap. If they did, a request
    /// could run against the other call's URL.
    /// </summary>
    public class IndexService: IIndexService
    {
        private IRestClient _restClient;
        private IRestRequest _restRequest;

        public IndexService()
        {
            _restClient = new RestClient();
            _restRequest = new RestRequest(Method.GET);
            // RestSharp reads `Timeout` in milliseconds, so each request is allowed 15 seconds.
            _restClient.Timeout = 15000;
        }

        public async Task<IndexDto> GetIndexHnx()
        {
            try
            {
                // `GetDataIndex` already returns null for a non-OK status or an unreadable body.
                // This catch covers anything it lets escape.
                IndexDto response = await GetDataIndex(AppSettings.IndexHnxUrl);
                return response;
            }
            catch
            {
                return null;
            }
        }

        public async Task<IndexDto> GetIndexHsx()
        {
            try
            {
                IndexDto response = await GetDataIndex(AppSettings.IndexHsxUrl);
                return response;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Get all index
        /// </summary>
        /// <returns>IndexDto</returns>
        public async Task<IndexDto> GetIndexAll()
        {
            try
            {
                // The two getters are awaited one after the other because both change `BaseUrl` on
                // the same client before executing. HSX entries therefore always come before HNX
                // entries in the result.
                IndexDto hsxIndex = await GetIndexHsx();
                IndexDto hnxIndex = await GetIndexHnx();

                // If both exchanges fail, the result is an empty `IndexDto`, not null. For
                // example, if HSX fails and HNX returns 3 entries, the result holds just those 3.
                IndexDto result = new IndexDto();
                if (hsxIndex != null)
                    result.AddRange(hsxIndex);

                if (hnxIndex != null)
                    result.AddRange(hnxIndex);

                return result;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// GetOneIndex
        /// </summary>
        /// <returns>IndexModel</returns>
        public async Task<IndexModel> GetOneIndex(string indexCode)
        {
            try
            {
                // A null or empty code returns null before any network call is made.
                if (string.IsNullOrEmpty(indexCode)) return null;

                var indexRes = await GetIndexAll();

                if (indexRes == null)
                {
                    return null;
                }

                // The string `==` comparison is ordinal and case-sensitive, so the code must match
                // the server's `IndexCode` exactly.
                return indexRes.Find(x => x.IndexCode == indexCode);
            }
            catch
            {
                return null;
            }
        }

        public async Task<string> GetMarketStatus()
        {
            try
            {
                //Market status by HSX market
                _restClient.BaseUrl = new Uri(AppSettings.IndexHsxUrl);
                // The request goes to the same HSX URL that `GetIndexHsx` uses. Here, though, the
                // body is read as a flat string-to-string dictionary instead of an `IndexDto`.
                var response = await _restClient.ExecuteAsync<object>(_restRequest);

                if (response.StatusCode == HttpStatusCode.OK)
                {
                    Dictionary<string, string> resultStr = JsonConvert.DeserializeObject<Dictionary<string, string>>(response.Content);

                    if (resultStr == null)
                        return null;

                    if (resultStr.ContainsKey("STAT_ControlCode"))
                    {
                        // The result is null when the status is not OK, when the body deserializes
                        // to null, when the key is absent, or when any step throws. Only the
                        // thrown case is reported to `CrashesHelper`.
                        return resultStr["STAT_ControlCode"];
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }

            return null;
        }

        /// <summary>
        /// The request is timed with a `Stopwatch` so the elapsed milliseconds can be attached to
        /// any error report.
        /// </summary>
        private async Task<IndexDto> GetDataIndex(string url)
        {
            string content = "";
            Exception ex = new Exception("Time liveprice");
            Stopwatch time = new Stopwatch();
            // `status` keeps `"0"` when an exception occurs before a response arrives, so the
            // catch block's report shows `"0"` instead of an HTTP status.
            string status = "0";
            try
            {
                _restClient.BaseUrl = new Uri(url);
                time.Start();
                var response = await _restClient.ExecuteAsync<object>(_restRequest);
                time.Stop();

                content = response?.Content;
                status = response.StatusCode.ToString();
                // A non-OK status skips deserialization and goes straight to the null path, which
                // sends the report below.
                IndexDto result = response.StatusCode == HttpStatusCode.OK ? JsonConvert.DeserializeObject<IndexDto>(content) : null;

                if (result == null)
                {
                    ex = new Exception("Time request index");
                    var paramer = new Dictionary<string, string>()
                    {
                        { "url",url},
                        { "Time phản hổi",time.ElapsedMilliseconds.ToString()},
                        {"Status", status },
                        {"Noi dung",content }
                    };

                    // The report for a failed or empty response carries the URL, the elapsed time,
                    // the status and the raw body.
                    CrashesHelper.TrackError(ex, paramer);
                }

                return result;
            }
            catch (Exception exception)
            {
                ex = new Exception("Exception index", exception);
                // Calling `Stop` on a stopwatch that is already stopped does nothing, so the
                // elapsed time is still correct whether the exception came before or after the
                // earlier `Stop`.
                time.Stop();
                var paramer = new Dictionary<string, string>()
                {
                    { "url",url},
                    { "Time phản hổi",time.ElapsedMilliseconds.ToString()},
                    {"Status", status },
                    {"Message log",exception.Message }
                };
                // For exceptions, the report carries the exception message instead of the body.
                // The original exception is kept as the inner exception of `ex`.
                CrashesHelper.TrackError(ex, paramer);
            }

            return null;
        }

        public async Task<object> GetIndexHose()
        {
            try
            {
                _restClient.BaseUrl = new Uri(AppSettings.IndexHsxUrl);
                var response = await _restClient.ExecuteAsync<object>(_restRequest);
                // `DeserializeObject<object>` returns Newtonsoft's untyped tree for the body.
                // Unlike `GetDataIndex`, a non-OK status or an exception here is not reported and
                // simply yields null.
                return response.StatusCode == HttpStatusCode.OK ? JsonConvert.DeserializeObject<object>(response.Content) : null;
            }
            catch
            {
                return null;
            }
        }

    }
}
