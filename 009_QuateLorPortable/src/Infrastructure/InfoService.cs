/*
 * Reads market, index, quote, news and history data from JSON gateways and hands callers typed
 * collections. Each public method builds a list of query parameters, most with an "s" key naming
 * the dataset. It then passes them to one of three private GET helpers that share `_client` and
 * `_request`: `RequestService` blocks, `RequestServiceAsync` reports analytics, and
 * `RequestServiceAsync2` also tracks failures and rebuilds `_client`. News goes instead to a
 * static helper with its own client and base URL. `GetAllStockInfoOrder` alone uses the injected
 * `IRestSharpProvider`. Most public methods turn exceptions into an empty list; some return null
 * instead, and some let a null from a helper through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using QuateLor.Portable.Core;
using QuateLor.Portable.Exceptions;
using Newtonsoft.Json;
using RestSharp;
using QuateLor.Portable.Services.RestApiService;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.StockDetail;
using System.Diagnostics;
using QuateLor.Portable.Models.StockGatewayModel;
using OrderHistoryModel = QuateLor.Portable.Models.StockDetail.OrderHistoryModel;

namespace QuateLor.Portable.Infrastructure
{
    /// <summary>
    /// Instance methods share mutable fields, so a request in flight and the next call on the same
    /// object use the same `_request` slot.
    /// </summary>
    public class InfoService : IInfoService
    {
        /// <summary>
        /// Built once against `AppSettings.InfoServiceUrl` and used by all three GET helpers;
        /// `RequestServiceAsync2` replaces it after a failed response, which affects only later
        /// calls.
        /// </summary>
        private RestClient _client;
        /// <summary>
        /// Every helper call overwrites this with a fresh GET request, so it only ever holds the
        /// most recent request; `RequestService` sets it back to null after executing.
        /// </summary>
        private RestRequest _request;
        /// <summary>
        /// Used only by `GetAllStockInfoOrder` to fetch the two language lists by full link.
        /// </summary>
        private readonly IRestSharpProvider _apiService;

        public InfoService(IRestSharpProvider apiService)
        {
            _apiService = apiService;
            _client = new RestClient(AppSettings.InfoServiceUrl);
        }

        /// <summary>
        /// Blocks the calling thread and treats only status 200 as success, so a 204 or any other
        /// 2xx yields null, unlike the async helpers, which accept any 2xx; a 200 body must be a
        /// JSON array of T.
        /// </summary>
        private IList<T> RequestService<T>(IReadOnlyCollection<RequestParameter> parameters = null)
        {
            if (!NetworkStateMonitor.NetworkIsReady())
            {
                throw new NetworkErrorException("Internet connection error");
            }

            try
            {
                _request = new RestRequest(Method.GET);
                IRestResponse response = null;

                // A null or empty parameter set sends a GET to the base URL with no query string.
                if (parameters != null && parameters.Any())
                {
                    foreach (var param in parameters)
                    {
                        _request.AddQueryParameter(param.Name, param.Value);
                    }
                }
                response = _client.Execute(_request);

                _request = null;

                return response.StatusCode == HttpStatusCode.OK
                    ? JsonConvert.DeserializeObject<List<T>>(response.Content)
                    : null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same GET and deserialize flow as `RequestServiceAsync`, but failed responses and
        /// exceptions are reported through `CrashesHelper` with timing; `requestName` and `lsStock`
        /// are used only as log values.
        /// </summary>
        private async Task<IList<T>> RequestServiceAsync2<T>(string requestName, string lsStock, IReadOnlyCollection<RequestParameter> parameters = null)
        {
            // Assigned only after a successful response, so both the failure log and the analytics
            // event in finally carry "" whenever the request did not succeed.
            string httpCode = "";
            if (!NetworkStateMonitor.NetworkIsReady())
            {
                throw new NetworkErrorException("Internet connection error");
            }
            var time = new Stopwatch();

            string url = "";
            try
            {
                _request = new RestRequest(Method.GET);
                IRestResponse response = null;
                if (parameters != null && parameters.Any())
                {
                    foreach (var param in parameters)
                    {
                        // The third argument turns off URL encoding, so values go into the query
                        // exactly as passed, unlike in the other helpers.
                        _request.AddQueryParameter(param.Name, param.Value, false);
                    }
                }

                time.Start();
                response = await _client.ExecuteAsync(_request);


                // Captured only after the await returns; if `ExecuteAsync` throws, the analytics
                // event reports an empty URL.
                url = _client.BaseUrl.ToString();

                // Covers a null response as well as transport errors and non-2xx statuses, which
                // `IsSuccessful` rejects.
                if (response == null || !response.IsSuccessful)
                {

                    time.Stop();
                    var param1 = new Dictionary<string, string>()
                    {
                        {"Content",  response?.Content },
                        {"HttpStatusCode",  response?.StatusCode.ToString() },
                        {"Time phản hổi", time.ElapsedMilliseconds.ToString() },
                        {"requestName", requestName},
                     { "List stock", lsStock }

                    };
                    // Failure here is logged rather than thrown, so callers see null, not an
                    // exception, for a bad response.
                    CrashesHelper.TrackError(new Exception($"Gateway response null"), param1);

                    // NEU THUC HIEN LAN DAU BI LOI, THI KHOI TAO LAI URL
                    _client = new RestClient(AppSettings.InfoServiceUrl);

                    return null;
                }
                var resultJson = response.Content;


                httpCode = response?.StatusCode.ToString();

                // A body that is not a JSON array of T throws here and is logged and rethrown by
                // the catch below.
                return JsonConvert.DeserializeObject<List<T>>(resultJson);
            }
            catch (Exception ex)
            {
                // Logs the exception message with the elapsed time, then rethrows with `throw;` so
                // the original stack trace is kept for the caller.
                time.Stop();
                var param2 = new Dictionary<string, string>()
                {
                    {"Message log",  ex.Message },
                    {"HttpStatusCode",  httpCode },
                    {"Time phản hổi", time.ElapsedMilliseconds.ToString() },
                    {"requestName", requestName},
                    { "List stock", lsStock }
                };
                CrashesHelper.TrackError(new Exception($"Exception gateway"), param2);
                throw;
            }
            finally
            {
                // Runs on every exit path, including the returns inside try, so exactly one
                // analytics event is sent per call that passes the network check.
                time.Stop();

                // code analy chi can bao cao ve APIE call
                AnalyticHelper.TrackEvent(url, httpCode);
            }
        }
        /// <summary>
        /// Main helper for most public methods: checks connectivity, sends a GET with the given
        /// query parameters, and returns the body as a list of T, or null for a non-2xx or missing
        /// response. Analytics are sent in finally.
        /// </summary>
        private async Task<IList<T>> RequestServiceAsync<T>(IReadOnlyCollection<RequestParameter> parameters = null)
        {
            if (!NetworkStateMonitor.NetworkIsReady())
            {
                throw new NetworkErrorException("Internet connection error");
            }

            string url = "";
            string statusCode = "";
            var watch = new Stopwatch();

            try
            {

                _request = new RestRequest(Method.GET);
                // Placeholder until the response arrives; it is then replaced by the client's base
                // URL.
                url = _request.Resource;
                IRestResponse response = null;

                if (parameters != null && parameters.Any())
                {
                    foreach (var param in parameters)
                    {
                        _request.AddQueryParameter(param.Name, param.Value);
                    }
                }

                watch.Start();
                response = await _client.ExecuteGetTaskAsync(_request);


                url = _client.BaseUrl.ToString();
                // Read before the success check, so the analytics event carries the real status
                // even for a non-2xx response.
                statusCode = response.StatusCode.ToString();

                if (response == null || !response.IsSuccessful)
                {
                    return null;
                }

                return JsonConvert.DeserializeObject<List<T>>(response.Content);
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // The stopwatch is not reported; only URL and status go to analytics, once per
                // call.
                watch.Stop();
                AnalyticHelper.TrackEvent(url, statusCode);
            }
        }

        /// <summary>
        /// The exchange number is sent as its decimal string under "c"; exceptions give an empty
        /// list, but a null from a non-2xx response passes through to the caller.
        /// </summary>
        public async Task<IEnumerable<IndexModel>> GetOthersIndex(int exchange, string language)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "others_index"),
                    new RequestParameter("c", exchange.ToString()),
                    new RequestParameter("language", language),
                };
                return await RequestServiceAsync<IndexModel>(parameters);
            }
            catch (Exception ex)
            {
                return new List<IndexModel>();
            }


        }

        /// <summary>
        /// Requests the full code/name list with "c" fixed at "0"; a non-2xx response returns null
        /// rather than an empty list.
        /// </summary>
        public async Task<IEnumerable<StockInfo>> GetAllStockInfo()
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "codename"),
                    new RequestParameter("c", "0"),
                };

                return await RequestServiceAsync<StockInfo>(parameters);

            }
            catch (Exception ex)
            {
                return new List<StockInfo>();
            }

        }

        /// <summary>
        /// Fetches the Vietnamese and English lists one after another and merges them into one
        /// record per stock code carrying both names.
        /// </summary>
        public async Task<IEnumerable<StockInfoOrder>> GetAllStockInfoOrder()
        {
            try
            {
                var resultVn = await _apiService.Get<List<StockInfoOrder>>(AppSettings.LinkStockInfoOrderVi);
                var resultEn = await _apiService.Get<List<StockInfoOrder>>(AppSettings.LinkStockInfoOrderEn);
                // Inner join on `StockCode`: with AAA and BBB in the Vietnamese list and only AAA
                // in the English one, the result holds AAA alone. Every field except
                // `StockName_EN` comes from the Vietnamese side, and a null list makes `Join`
                // throw into the catch.
                return resultVn.Join(resultEn, Vn => Vn.StockCode, En => En.StockCode, (Vn, En) => new StockInfoOrder()
                {
                    Company_Id = Vn.Company_Id,
                    StockCode = Vn.StockCode,
                    Code_Id = Vn.Code_Id,
                    Ex = Vn.Ex,
                    StockName_VI = Vn.StockName,
                    StockName_EN = En.StockName
                }).ToList();
            }
            catch (Exception ex)
            {
                // On any failure this returns null, unlike the neighbouring methods, which return
                // an empty list.
                return null;
            }
        }

        /// <summary>
        /// The language goes under key "a", not "language" as in `GetOthersIndex`.
        /// </summary>
        public async Task<IEnumerable<StockInfo>> GetStockInfo(string stockCode, string language)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "stockinfo"),
                    new RequestParameter("symbol", stockCode),
                    new RequestParameter("a", language),
                };

                return await RequestServiceAsync<StockInfo>(parameters);
            }
            catch (Exception ex)
            {
                return new List<StockInfo>();
            }
        }

        public async Task<StockPrice> GetStockPrice(string exchange, string stockCode)
        {
            switch (exchange)
            {
                case "HOSE":
                case "HNX":
                case "UPCOM":
                    break;
            }

            try
            {
                // Only `stockCode` is sent, so the quote is looked up by symbol alone.
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "quotes2"),
                    new RequestParameter("symbol", stockCode),
                };

                // Takes the first element: a null result throws `NullReferenceException` and an
                // empty list throws `ArgumentOutOfRangeException`, and both end in the catch,
                // which returns a default `StockPrice`.
                var result = (await RequestServiceAsync<StockPrice>(parameters))[0];
                return result;
            }
            catch (Exception ex)
            {
                return new StockPrice();
            }
        }

        /// <summary>
        /// The returned data comes from a separate synchronous request on a new client, not from
        /// the shared `_client`.
        /// </summary>
        public async Task<IEnumerable<WorldIndices>> GetWorldIndices()
        {
            try
            {
                var client = new RestClient(AppSettings.InfoServiceUrl);
                var request = new RestRequest();
                request.AddQueryParameter("s", "world_indices");
                // The body is deserialized without any status check; an error body that is not a
                // JSON array throws into the catch.
                var content = client.Execute(request).Content;
                var otherIndexes = JsonConvert.DeserializeObject<List<WorldIndices>>(content);



                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "world_indices"),
                };
                await RequestServiceAsync<WorldIndices>(parameters);
                // A "null" body deserializes to null and is replaced by an empty list here.
                return otherIndexes ?? new List<WorldIndices>();

            }
            catch (Exception ex)
            {
                return new List<WorldIndices>();
            }
        }

        public async Task<IEnumerable<StockPriceHome>> GetListQuote(string quotes)
        {
            // Times the whole call, including the helper's own timing, for the log written in the
            // catch.
            var time = new Stopwatch();
            string countItem = "0";

            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "quotes"),
                    new RequestParameter("symbol", quotes),
                };
                time.Start();
                // A null result from a failed response passes through unchanged, and `countItem`
                // then becomes null rather than "0".
                var result = await RequestServiceAsync2<StockPriceHome>("GetListQuote", quotes, parameters);
                countItem = result?.Count.ToString();
                time.Stop();
                return result;
            }
            catch (Exception ex)
            {
                // Reached only when the helper rethrows, which happens before `countItem` is
                // assigned, so the log always shows "0" items.
                time.Stop();
                var param = new Dictionary<string, string>()
                {
                    {"Loi",  "Time Gateway" },
                    {"Mã", quotes},
                    {"Time phản hổi", time.ElapsedMilliseconds.ToString() },
                    { "CountItem", countItem }
                };
                CrashesHelper.TrackError(ex, param);
                // Callers get null after an exception here, as they do after a failed response.
                return null;
            }
        }

        /// <summary>
        /// Quotes for the given symbol string come back as `StockPrice2`; both a failed response
        /// and an exception yield null.
        /// </summary>
        public async Task<IEnumerable<StockPrice2>> GetListQuote2s(string quotes)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "quotes2"),
                    new RequestParameter("symbol", quotes),
                };
                return await RequestServiceAsync2<StockPrice2>("GetListQuote2s", quotes, parameters);

            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The bare catch turns every error into an empty list, but a non-2xx response returns
        /// null.
        /// </summary>
        public async Task<IEnumerable<MarketStatusWork>> GetCheckDateTime()
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "CheckDateTime"),
                };
                return await RequestServiceAsync<MarketStatusWork>(parameters);
            }
            catch
            {
                return new List<MarketStatusWork>();
            }
        }
        /// <summary>
        /// Same error handling as `GetCheckDateTime`: exceptions give an empty list and a non-2xx
        /// response gives null.
        /// </summary>
        public async Task<IEnumerable<MarketStatusModel>> GetMarketStatus()
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "market_status"),
                };
                return await RequestServiceAsync<MarketStatusModel>(parameters);
            }
            catch
            {
                return new List<MarketStatusModel>();
            }
        }

        public async Task<string> GetMarketStatus2(string exchange)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "marketstatus2"),
                    new RequestParameter("c", exchange),
                };
                // With T = string the gateway body must be a JSON array of strings; the elements
                // are concatenated into the returned status, and a null result throws and
                // yields "".
                return string.Concat(await RequestServiceAsync<string>(parameters));
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Maps an index name to its realtime dataset, compared case-insensitively through
        /// `ToUpper`; a null name returns an empty list at once.
        /// </summary>
        public async Task<IEnumerable<IndexModel>> GetIndexDetail(string INDEX)
        {
            try
            {
                if (INDEX == null)
                    return new List<IndexModel>();
                IList<IndexModel> datas = new List<IndexModel>();

                List<RequestParameter> request = new List<RequestParameter>();
                // For example, "hnxindex" becomes "HNXINDEX" and selects "realtime_index_ha", as
                // "HNX" does.
                switch (INDEX.ToUpper())
                {
                    case "VNI":
                        request = new List<RequestParameter>
                        {
                            new RequestParameter("s", "realtime_index_ho"),
                        };
                        break;
                    case "UPCOM":
                        request = new List<RequestParameter>
                        {
                            new RequestParameter("s", "realtime_index_up"),
                        };
                        break;
                    case "HNXINDEX":
                    case "HNX":
                        request = new List<RequestParameter>
                        {
                            new RequestParameter("s", "realtime_index_ha"),
                        };
                        break;

                    case "HNX30":
                        request = new List<RequestParameter>
                        {
                            new RequestParameter("s", "realtime_index_hnx30"),
                        };
                        break;

                    case "VN30":
                        request = new List<RequestParameter>
                        {
                            new RequestParameter("s", "realtime_index_vni30"),
                        };
                        break;
                    // An unrecognized name keeps the empty parameter list, so the request goes to
                    // the base URL with no query.
                    default:
                        break;
                }

                // A null from a non-2xx response becomes an empty list on the next line.
                datas = await RequestServiceAsync<IndexModel>(request);
                return datas ?? new List<IndexModel>();

            }
            catch (Exception ex)
            {
                // The only method in this class that reports its exception through
                // `TrackErrorNetwork`.
                CrashesHelper.TrackErrorNetwork(ex);
                return new List<IndexModel>();
            }
        }
        /// <summary>
        /// Converts the index name into the numeric exchange code sent as "c", along with the
        /// caller's `type`.
        /// </summary>
        public async Task<IEnumerable<TopRealtime>> GetTopRealtimes(string INDEX, string type)
        {
            try
            {
                var exchange = "1";
                // Unknown names fall into the default case, which shares the VNI branch and gives
                // "1"; "vn30" gives "4". A null `INDEX` throws here and returns an empty list.
                switch (INDEX.ToUpper())
                {
                    default:
                    case "VNI":
                        exchange = "1";
                        break;
                    case "HNXINDEX":
                    case "HNX":
                        exchange = "2";
                        break;
                    case "UPCOM":
                        exchange = "3";
                        break;
                    case "VN30":
                        exchange = "4";
                        break;
                    case "HNX30":
                        exchange = "5";
                        break;
                }
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "top_realtime"),
                    new RequestParameter("c", exchange),
                    new RequestParameter("type", type),
                };
                var datas = await RequestServiceAsync<TopRealtime>(parameters);

                return datas ?? new List<TopRealtime>();
            }
            catch (Exception ex)
            {
                return new List<TopRealtime>();
            }
        }

        /// <summary>
        /// Calls the blocking helper without an await, so the request runs before the task is
        /// returned. Any exception, including `NetworkErrorException`, is not caught here and
        /// faults the returned task.
        /// </summary>
        public async Task<IEnumerable<StockBasic>> GetStockBasic(string stockCode)
        {
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("s", "ezs_basic"),
                new RequestParameter("symbol", stockCode),
            };
            var datas = RequestService<StockBasic>(parameters);
            return datas ?? new List<StockBasic>();
        }



        /// <summary>
        /// Same blocking pattern as `GetStockBasic`: only status 200 gives data, otherwise an empty
        /// list, and exceptions fault the task.
        /// </summary>
        public async Task<IEnumerable<StockStatistics>> GetStockStatistics(string stockCode)
        {

            var parameters = new List<RequestParameter>
            {
                new RequestParameter("s", "statistic"),
                new RequestParameter("symbol", stockCode),
            };
            var datas = RequestService<StockStatistics>(parameters);
            return datas ?? new List<StockStatistics>();
        }
        public string GetClientIpAddress()
        {
            try
            {
                return "0.0.0.0";
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Blocking request with a fixed folder value; a non-200 response gives an empty list,
        /// while exceptions propagate through the returned task.
        /// </summary>
        public async Task<IEnumerable<News>> GetNewses(string stockCode)
        {
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("s", "news2"),
                new RequestParameter("folder", "86"),
                new RequestParameter("symbol", stockCode),
            };

            var datas = RequestService<News>(parameters);
            return datas ?? new List<News>();
        }

        /// <summary>
        /// Same "world_indices" query as `GetWorldIndices`, but sent through the shared client and
        /// the analytics-reporting helper.
        /// </summary>
        public async Task<IEnumerable<WorldIndices>> GetListWorldIndexesAsync()
        {
            try
            {


                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "world_indices"),
                };

                var datas = await RequestServiceAsync<WorldIndices>(parameters);
                return datas ?? new List<WorldIndices>();
            }
            catch (Exception ex)
            {
                return new List<WorldIndices>();
            }
        }

        /// <summary>
        /// One page of price history per call, chosen by `pageindex`; the other query values are
        /// fixed.
        /// </summary>
        public async Task<IEnumerable<StockHistory>> GetStatisticsPriceHistory(string stockCode, int pageindex)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "hist_stock"),
                    new RequestParameter("a", "2"),
                    new RequestParameter("c", "1"),
                    new RequestParameter("type", "0"),
                    new RequestParameter("pageindex", pageindex.ToString()),
                    new RequestParameter("code", stockCode),
                };

                // A non-2xx response gives null, which becomes an empty page on the next line.
                var datas = await RequestServiceAsync<StockHistory>(parameters);
                return datas ?? new List<StockHistory>();
            }
            catch (Exception ex)
            {
                return new List<StockHistory>();
            }
        }

        /// <summary>
        /// Order-history counterpart of `GetStatisticsPriceHistory`, with the same fixed values and
        /// paging.
        /// </summary>
        public async Task<IEnumerable<OrderHistoryModel>> GetStatisticsOrderHistory(string stockCode, int pageindex)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "hist_order"),
                    new RequestParameter("code", stockCode),
                    new RequestParameter("a", "2"),
                    new RequestParameter("c", "1"),
                    new RequestParameter("type", "0"),
                    new RequestParameter("pageindex", pageindex.ToString())
                };
                var datas = await RequestServiceAsync<OrderHistoryModel>(parameters);
                return datas ?? new List<OrderHistoryModel>();
            }
            catch (Exception ex)
            {
                return new List<OrderHistoryModel>();
            }
        }

        /// <summary>
        /// Foreign-trading history page; unlike the other two history queries it sends no "c"
        /// parameter.
        /// </summary>
        public async Task<IEnumerable<ForeignHistory>> GetStatisticsForeignHistory(string stockCode, int pageindex)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "hist_fom"),
                    new RequestParameter("code", stockCode),
                    new RequestParameter("a", "2"),
                    new RequestParameter("type", "0"),
                    new RequestParameter("pageindex", pageindex.ToString())
                };
                var datas = await RequestServiceAsync<ForeignHistory>(parameters);
                return datas ?? new List<ForeignHistory>();
            }
            catch (Exception ex)
            {
                return new List<ForeignHistory>();
            }
        }



        /// <summary>
        /// Queries the news service instead of the info gateway, with a fixed "code" of "--" and
        /// "newsType" "1"; `selectedPage` and `pageSize` choose the page.
        /// </summary>
        public async Task<IEnumerable<NewsInfo>> GetNewsAPINewAsync(string folder, string pageSize, string selectedPage)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("folder", folder),
                    new RequestParameter("code", "--"),
                    new RequestParameter("pageSize", pageSize),
                    new RequestParameter("selectedPage", selectedPage),
                    new RequestParameter("newsType", "1")
                };
                var datas = await RequestServiceAPINewAsync<JsonObject<Table1Object<IEnumerable<NewsInfo>>>>(parameters);
                // Null arrives only when RestSharp returns no response object; parse errors and
                // offline state end in the catch.
                if (datas == null)
                    return new List<NewsInfo>();

                return datas;
            }
            catch (Exception ex)
            {
                return new List<NewsInfo>();
            }
        }

        /// <summary>
        /// Same news query as the overload above, but filtered by the caller's `stockCode` under
        /// "code".
        /// </summary>
        public async Task<IEnumerable<NewsInfo>> GetNewsAPINewAsync(string folder, string pageSize, string selectedPage, string stockCode)
        {
            try
            {

                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("folder", folder),
                    new RequestParameter("pageSize", pageSize),
                    new RequestParameter("selectedPage", selectedPage),
                    new RequestParameter("code", stockCode),
                    new RequestParameter("newsType", "1")
                };
                var datas = await RequestServiceAPINewAsync<JsonObject<Table1Object<IEnumerable<NewsInfo>>>>(parameters);
                if (datas == null)
                    return new List<NewsInfo>();

                return datas;
            }
            catch (Exception ex)
            {
                return new List<NewsInfo>();
            }
        }

        /// <summary>
        /// Static, with a new client on `AppSettings.NewsServiceUrl` per call. The type argument is
        /// not used: the body is always parsed as the `JsonObject`/`Table1Object` envelope and only
        /// `Data.Table1` is returned. Offline state throws a plain `Exception`, which both callers
        /// catch.
        /// </summary>
        private static async Task<IEnumerable<NewsInfo>> RequestServiceAPINewAsync<T>(IReadOnlyCollection<RequestParameter> parameters = null)
        {
            if (!NetworkStateMonitor.NetworkIsReady())
            {
                throw new Exception("Internet connection error");
            }

            try
            {
                var client = new RestClient(AppSettings.NewsServiceUrl);
                var request = new RestRequest();

                IRestResponse response = null;
                if (parameters != null && parameters.Any())
                {
                    foreach (var param in parameters)
                    {
                        request.AddQueryParameter(param.Name, param.Value);
                    }
                }
                response = await client.ExecuteTaskAsync(request);

                // Any non-null response is parsed whatever its status, so a non-JSON error body or
                // a missing `Data` throws and is handled by the caller's catch.
                if (response != null)
                {
                    return JsonConvert.DeserializeObject<JsonObject<Table1Object<IEnumerable<NewsInfo>>>>(response.Content).Data.Table1;
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same "quotes2" query as `GetListQuote2s`, deserialized as `StockPrice3`; failures are
        /// logged under the request name "GetListQuote2s" and yield null.
        /// </summary>
        public async Task<IEnumerable<StockPrice3>> GetListQuoteMWs(string quotes)
        {
            try
            {
                var parameters = new List<RequestParameter>
                {
                    new RequestParameter("s", "quotes2"),
                    new RequestParameter("symbol", quotes),
                };

                return await RequestServiceAsync2<StockPrice3>("GetListQuote2s", quotes, parameters);

            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
