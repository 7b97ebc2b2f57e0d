/*
 * Wraps the account endpoints of a remote gateway. Each public method builds a list of named
 * request parameters and sends it through the injected IRequestProvider, mostly under the account
 * controller path read once in the constructor. It then unwraps the Data of the reply. Most
 * session calls first get the client IP from IpAddressHelper. When no user agent is passed, they
 * build one from the device platform, model and a device id. Check_Session, CheckHavingToken and
 * CheckAccountInfo post identical parameters to the same check_session endpoint and differ only in
 * what they return from the reply. No state is shared between calls apart from the two readonly
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using Microsoft.AppCenter;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuateLor.Portable.Services.Account
{
    public class AccountService : IAccountService
    {
        private readonly IRequestProvider _request;
        /// <summary>
        /// Account controller segment from the StockGatewaySettings singleton, captured once at
        /// construction. Every endpoint here except Check_ProductRegister is built as this prefix
        /// plus a slash path, so a settings change after construction is not seen by this instance.
        /// </summary>
        private readonly string _controller;

        public AccountService(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            _controller = StockGatewaySettings.Instance.Controllers.Account;
        }

        /// <summary>
        /// Returns the AccountInfo from the login reply. It returns null when the reply or its Data
        /// is null or when any step throws, the IP lookup included, so a network failure and an
        /// empty reply look the same to the caller.
        /// </summary>
        public async Task<AccountInfo> LogIn(string loginName, string password, string userAgent = "")
        {
            try
            {
                // Fetched before the user agent is built because the same id is embedded in the
                // default user agent and also passed as the third argument to PostLoginAsync.
                var idRequest = IdRequestHelper.GetIdRequest();
                if (string.IsNullOrEmpty(userAgent))
                {
                    string platform = DeviceInfo.Platform.ToString();
                    string deviceModel = DeviceInfo.Model;
                    // Unlike the other methods, login takes the device id from App.DeviceIdPlayer
                    // rather than the AppCenter install id. It also adds the installed app version
                    // and the request id to the string.
                    var deviceIdPlayer = App.DeviceIdPlayer;
                    var appVersion = DependencyService.Get<IHandleLastestVersion>().GetInstalledVersionNumber();
                    // For example, an Android device of model X with device id d and version 1.2
                    // gives "(Android; X) deviceid: d appversion:1.2 idRequest:" followed by the
                    // id.
                    userAgent = $"({platform}; {deviceModel}) deviceid: {deviceIdPlayer} appversion:{appVersion} idRequest:{idRequest}";
                }
                var ipClient = await IpAddressHelper.GetClientIpAddressAsync();

                var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("LoginName", loginName),
                    new RequestParameter("Password", password),
                    new RequestParameter("IsMobile", "Y"),
                    new RequestParameter("Referer", "QuateLor"),
                    new RequestParameter("BrowserName", "QuateLor"),
                    new RequestParameter("Source", "2"),
                    new RequestParameter("UserAgent", userAgent),
                    new RequestParameter("IpClient", ipClient),
                };
                // The user agent goes out twice: in the body as UserAgent and appended to the
                // query string as mobile_useragent.
                var res = await _request.PostLoginAsync<AccountInfo>(_controller + "/login?mobile_useragent=" + userAgent, requestParameters, idRequest.ToString());
                return res?.Data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Posts the session token to the logout endpoint and returns the reply's AccountInfo. Like
        /// LogIn, it catches every exception and returns null.
        /// </summary>
        public async Task<AccountInfo> LogOut(string sessionToken, string userAgent = "")
        {
            try
            {
                if (string.IsNullOrEmpty(userAgent))
                {
                    string platform = DeviceInfo.Platform.ToString();
                    string deviceModel = DeviceInfo.Model;
                    // The default user agent here uses the AppCenter install id and leaves out the
                    // version and request id that LogIn adds.
                    var deviceIdPlayer = await AppCenter.GetInstallIdAsync();
                    userAgent = $"({platform}; {deviceModel}) deviceid: {deviceIdPlayer}";
                }
                var ipClient = await IpAddressHelper.GetClientIpAddressAsync();

                var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("IsMobile", "Y"),
                    new RequestParameter("Referer", "QuateLor"),
                    new RequestParameter("BrowserName", "QuateLor"),
                    new RequestParameter("Source", "2"),
                    new RequestParameter("SessionToken", sessionToken),
                    new RequestParameter("UserAgent", userAgent),
                    new RequestParameter("IpClient", ipClient),
                };
                var res = await _request.PostAsync<AccountInfo>(_controller + "/logout", requestParameters);
                return res?.Data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the fixed path open/permission instead of the controller prefix and sends no
        /// parameters. It returns the reply's Table, or null when the reply or Data is null or the
        /// call throws.
        /// </summary>
        public async Task<IEnumerable<ProductInfo>> Check_ProductRegister()
        {
            try
            {
                var res = await _request.GetAsync<TableModel<IEnumerable<ProductInfo>>>("open/permission", null);
                return res?.Data?.Table;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Has no try/catch, so an exception from the IP lookup, the AppCenter call or the request
        /// reaches the caller. Returns true only when the reply and its Data are non-null and
        /// IsCheckSessionSuccess is set.
        /// </summary>
        public async Task<bool> Check_Session(string sessionToken, string userAgent = "")
        {
            var ipClient = await IpAddressHelper.GetClientIpAddressAsync();
            if (string.IsNullOrEmpty(userAgent))
            {
                string platform = DeviceInfo.Platform.ToString();
                string deviceModel = DeviceInfo.Model;
                var deviceIdPlayer = await AppCenter.GetInstallIdAsync();
                userAgent = $"({platform}; {deviceModel}) deviceid: {deviceIdPlayer}";
            }
            var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("IpClient", ipClient),
                    new RequestParameter("IpServer", "0.0.0.0"),
                    new RequestParameter("SessionToken", sessionToken),
                    new RequestParameter("UserAgent", userAgent),
                    new RequestParameter("Browser", "QuateLor")
                };
            var res = await _request.PostAsync<AccountInfo>(_controller + "/check_session", requestParameters);
            // The null-conditional check that follows would also give false for a null reply, so
            // this branch only returns early.
            if (res == null)
            {
                return false;
            }
            return res?.Data != null && res.Data.IsCheckSessionSuccess;
        }

        /// <summary>
        /// Same request as Check_Session, but it reports IsRsaTokenTradingPassword instead of the
        /// success flag. A null reply or Data gives false, and exceptions propagate.
        /// </summary>
        public async Task<bool> CheckHavingToken(string sessionToken, string userAgent = "")
        {
            var ipClient = await IpAddressHelper.GetClientIpAddressAsync();
            if (string.IsNullOrEmpty(userAgent))
            {
                string platform = DeviceInfo.Platform.ToString();
                string deviceModel = DeviceInfo.Model;
                var deviceIdPlayer = await AppCenter.GetInstallIdAsync();
                userAgent = $"({platform}; {deviceModel}) deviceid: {deviceIdPlayer}";
            }
            var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("IpClient", ipClient),
                    new RequestParameter("IpServer", "0.0.0.0"),
                    new RequestParameter("SessionToken", sessionToken),
                    new RequestParameter("UserAgent", userAgent),
                    new RequestParameter("Browser", "QuateLor")
                };
            var res = await _request.PostAsync<AccountInfo>(_controller + "/check_session", requestParameters);
            return res?.Data != null && res.Data.IsRsaTokenTradingPassword;
        }

        /// <summary>
        /// Third variant on check_session that returns the whole AccountInfo, or null. A caller can
        /// read both flags from one request instead of calling the two bool methods.
        /// </summary>
        public async Task<AccountInfo> CheckAccountInfo(string sessionToken, string userAgent = "")
        {

            var ipClient = await IpAddressHelper.GetClientIpAddressAsync();
            if (string.IsNullOrEmpty(userAgent))
            {
                string platform = DeviceInfo.Platform.ToString();
                string deviceModel = DeviceInfo.Model;
                var deviceIdPlayer = await AppCenter.GetInstallIdAsync();
                userAgent = $"({platform}; {deviceModel}) deviceid: {deviceIdPlayer}";
            }
            var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("IpClient", ipClient),
                    new RequestParameter("IpServer", "0.0.0.0"),
                    new RequestParameter("SessionToken", sessionToken),
                    new RequestParameter("UserAgent", userAgent),
                    new RequestParameter("Browser", "QuateLor")
                };
            var res = await _request.PostAsync<AccountInfo>(_controller + "/check_session", requestParameters);
            return res?.Data;
        }

        /// <summary>
        /// Sends only the session token to change_check_pass2, with no IP or user agent added;
        /// exceptions propagate.
        /// </summary>
        public async Task<AccountInfo> UpdateTradingPassOne(string sessionToken)
        {

            var requestParameters = new List<RequestParameter>
            {
                new RequestParameter("SessionToken", sessionToken),
            };
            var res = await _request.PostAsync<AccountInfo>(_controller + "/change_check_pass2", requestParameters);
            return res?.Data;
        }
        /// <summary>
        /// Posts the client code and trading password to validate_trading_password without a
        /// session token. The result is the reply's AccountInfo or null.
        /// </summary>
        public async Task<AccountInfo> GetDataCheckPasswordTransaction(string ClientCode, string TradingPassword)
        {
            var requestParameters = new List<RequestParameter>
            {
                new RequestParameter("ClientCode", ClientCode),
                new RequestParameter("TradingPassword", TradingPassword),
            };
            var res = await _request.PostAsync<AccountInfo>(_controller + "/validate_trading_password", requestParameters);
            return res?.Data;
        }
        public async Task<AccountInfo> CheckLoginFirst(string clientCode, string sessionToken, string userAgent = "")
        {
            if (string.IsNullOrEmpty(userAgent))
            {
                string platform = DeviceInfo.Platform.ToString();
                string deviceModel = DeviceInfo.Model;
                var deviceIdPlayer = await AppCenter.GetInstallIdAsync();
                userAgent = $"({platform}; {deviceModel}) deviceid: {deviceIdPlayer}";
            }
            var requestParameters = new List<RequestParameter>
            {
                new RequestParameter("IpClient", "0.0.0.0"),
                new RequestParameter("SessionToken", sessionToken),
                new RequestParameter("UserAgent", userAgent),
                new RequestParameter("Browser", "QuateLor")
            };
            var res = await _request.PostAsync<AccountInfo>(_controller + "/check_login_first", requestParameters);
            return res?.Data;
        }

        /// <summary>
        /// The only method here that returns the whole ResponseModel rather than its Data, so the
        /// caller can inspect the reply wrapper as well as the AccountInfo. The result is null if
        /// the provider returns null, and exceptions propagate.
        /// </summary>
        public async Task<ResponseModel<AccountInfo>> ChangePasswordFirst(string loginName, string oldPass, string newPass, string oldTradePass, string newTradePass, string language, string sessionToken, string userAgent = "")
        {
            var ipClient = await IpAddressHelper.GetClientIpAddressAsync();
            if (string.IsNullOrEmpty(userAgent))
            {
                string platform = DeviceInfo.Platform.ToString();
                string deviceModel = DeviceInfo.Model;
                var deviceIdPlayer = await AppCenter.GetInstallIdAsync();
                userAgent = $"({platform}; {deviceModel}) deviceid: {deviceIdPlayer}";
            }
            var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("LoginName", loginName),
                    new RequestParameter("OldPass", oldPass),
                    new RequestParameter("NewPass", newPass),
                    new RequestParameter("OldTradePass", oldTradePass),
                    new RequestParameter("NewTradePass", newTradePass),
                    new RequestParameter("Language", language),
                    new RequestParameter("Source", "2"),
                    new RequestParameter("IpClient", ipClient),
                    new RequestParameter("IpServer", "0.0.0.0"),
                    new RequestParameter("Referer", "QuateLor"),
                    new RequestParameter("IsMobile", "Y"),
                    new RequestParameter("SessionToken", sessionToken),
                    new RequestParameter("UserAgent", userAgent),
                    new RequestParameter("BrowserName", "QuateLor"),
                    new RequestParameter("BrowserVers", "")
                };
            var res = await _request.PostAsync<AccountInfo>(_controller + "/ChangePassword1st", requestParameters);
            return res;
        }
    }
}
