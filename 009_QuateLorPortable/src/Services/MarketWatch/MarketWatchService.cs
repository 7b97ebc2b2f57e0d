/*
 * Manages a user's market watch templates through the gateway's market watch controller: listing,
 * adding, renaming or updating, deleting, and setting the default. Each call first fills in a
 * mobile user agent when the caller passes none, then sends its parameters with the matching HTTP
 * verb through `IRequestProvider`. Writes are decoded to one integer: a response `Code` of 0 means
 * the server's `ErrorCode` string, parsed as a number, is returned. A nonzero `Code` is returned
 * as it is. -1 comes back for a null reply, an exception or, in `UpdateMarketWatch`, missing
 * inputs. Exceptions inside the request block are reported through `CrashesHelper`.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using Xamarin.CommunityToolkit.Extensions;
using Microsoft.AppCenter;
using Xamarin.Essentials;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels;
using System.Dynamic;
using AutoMapper;
using QuateLor.Portable.Core;
using System.Net.Http;

namespace QuateLor.Portable.Services.MarketWatch
{
    /// <summary>
    /// The add, delete, set-default and update methods share one pattern for decoding replies. Only
    /// the verb, the route suffix and the parameter list differ.
    /// </summary>
    public class MarketWatchService : IMarketWatchService
    {
        public MarketWatchService(IRequestProvider provider)
        {
            _provider = provider;
            _controller = StockGatewaySettings.Instance.Controllers.MarketWatch;
        }

        public async Task<int> AddMarketWatch(string templateName, string codeList, string userName, string userAgent = "")
        {
            // The user agent is resolved before the `try`, so a failure while reading the install
            // id propagates to the caller instead of returning -1.
            userAgent = await this.GetUserAgent(userAgent);
            try
            {
                var parameters = new List<RequestParameter>(){
                    new RequestParameter("TemplateName",templateName),
                    new RequestParameter("CodeList",codeList),
                    new RequestParameter("Username",userName),
                    new RequestParameter("MobileUserAgent",userAgent)
                };

                ResponseModel<MarketWatchInfo> response = new ResponseModel<MarketWatchInfo>();
                response = await _provider.PostAsync<MarketWatchInfo>($"{_controller}/template", parameters);

                if (response != null)
                {
                    if (response.Code == 0)
                    {
                        // `NumberStyles.None` accepts digits only. `"0"` gives 0 and `"12"` gives
                        // 12, but `"-1"`, `" 1"` or a null `Data` throws. The catch then reports
                        // the exception and returns -1.
                        return int.Parse(response.Data.ErrorCode, NumberStyles.None);
                    }

                    // A nonzero transport `Code` is returned unchanged, so callers receive either
                    // that code or the parsed server error code through the same integer.
                    return response.Code;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return -1;
            }
        }

        public async Task<int> DeleteMarketWatch(string templateID, string userName, string userAgent = "")
        {
            userAgent = await this.GetUserAgent(userAgent);
            try
            {
                var parameters = new List<RequestParameter>(){
                    new RequestParameter("TemplateID",templateID),
                    new RequestParameter("Username",userName),
                    new RequestParameter("MobileUserAgent",userAgent)
                };

                ResponseModel<MarketWatchInfo> response = new ResponseModel<MarketWatchInfo>();
                // Deletion uses the DELETE verb on the same `/template` route that the add call
                // posts to.
                response = await _provider.DeleteAsync<MarketWatchInfo>($"{_controller}/template", parameters);

                if (response != null)
                {
                    if (response.Code == 0)
                    {
                        return int.Parse(response.Data.ErrorCode, NumberStyles.None);
                    }

                    return response.Code;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return -1;
            }
        }

        public async Task<ObservableCollection<MarketWatchTableTemplate>> GetMarketWatch(string mobileUserAgent = "")
        {
            mobileUserAgent = await this.GetUserAgent(mobileUserAgent);

            try
            {
                // Unlike the write calls, this query sends the agent under the snake_case key
                // `mobile_useragent`.
                var parameters = new List<RequestParameter>()
                {
                    new RequestParameter("mobile_useragent",mobileUserAgent),
                };

                ResponseModel<WatchlistTableResource> response = await _provider.GetAsync<WatchlistTableResource>($"{_controller}/template", parameters);
                // The template table is returned only when `Code` is 0. Any other code or a null
                // reply gives null, and so does a null `Data`, through the `?.` operator.
                if (response != null && response.Code == 0)
                    return response.Data?.WLTable;
                else
                    return null;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return null;
            }
        }

        public async Task<int> SetDefaultMarketWatch(string templateID, string userName, string mobileUserAgent = "")
        {
            mobileUserAgent = await this.GetUserAgent(mobileUserAgent);
            try
            {
                var parameters = new List<RequestParameter>(){
                    new RequestParameter("TemplateID",templateID),
                    new RequestParameter("Username",userName),
                    new RequestParameter("MobileUserAgent",mobileUserAgent)
                };

                ResponseModel<MarketWatchInfo> response = new ResponseModel<MarketWatchInfo>();
                // Setting the default posts to a separate `/template_default` route, with the same
                // parameters as a delete.
                response = await _provider.PostAsync<MarketWatchInfo>($"{_controller}/template_default", parameters);

                if (response != null)
                {
                    if (response.Code == 0)
                    {
                        return int.Parse(response.Data.ErrorCode, NumberStyles.None);
                    }

                    return response.Code;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return -1;
            }
        }

        public async Task<int> UpdateMarketWatch(string templateID, string templateName, string codeList, string userName, string mobileUserAgent = "")
        {
            // The template id, name and code list are checked before the user agent lookup, so
            // invalid input returns -1 without any App Center or network call. The user name is
            // not checked.
            if (string.IsNullOrEmpty(templateID) || string.IsNullOrEmpty(templateName) || string.IsNullOrEmpty(codeList))
            {
                return -1;
            }
            mobileUserAgent = await this.GetUserAgent(mobileUserAgent);
            try
            {
                var parameters = new List<RequestParameter>(){
                    new RequestParameter("TemplateID",templateID),
                    new RequestParameter("TemplateName",templateName),
                    new RequestParameter("CodeList",codeList),
                    new RequestParameter("Username",userName),
                    new RequestParameter("MobileUserAgent",mobileUserAgent)
                };

                ResponseModel<MarketWatchInfo> response = new ResponseModel<MarketWatchInfo>();
                // An update sends PUT to `/template` with the full set of id, name and code list,
                // not only the changed fields.
                response = await _provider.PutAsync<MarketWatchInfo>($"{_controller}/template", parameters);

                if (response != null)
                {
                    if (response.Code == 0)
                    {
                        return int.Parse(response.Data.ErrorCode, NumberStyles.None);
                    }

                    return response.Code;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return -1;
            }

        }

        /// <summary>
        /// Builds "(Platform; Model) deviceid: installId" only when no agent is given. A non-empty
        /// agent passed in is returned as it is.
        /// </summary>
        private async Task<string> GetUserAgent(string userAgent)
        {
            var result = userAgent;
            if (string.IsNullOrEmpty(userAgent))
            {
                var deviceID = DeviceInfo.Platform.ToString();
                var deviceModel = DeviceInfo.Model;

                // With an empty agent on an iOS device, the result has the form `"(iOS; <model>)
                // deviceid: <install id>"`, where the install id comes from App Center.
                var token = await AppCenter.GetInstallIdAsync();
                result = $"({deviceID}; {deviceModel}) deviceid: {token}";
            }

            return result;
        }

        private readonly IRequestProvider _provider;
        /// <summary>
        /// This is the route prefix from `StockGatewaySettings`, read once at construction.
        /// `/template` or `/template_default` is appended to it.
        /// </summary>
        private readonly string _controller;
    }
}
