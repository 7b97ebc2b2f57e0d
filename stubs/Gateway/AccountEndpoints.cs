// Stand-in for the stock trading gateway (/sg/api/gateway/v1/): account (log-in, session, passwords), product
// registrations, error tables, maintenance notice, app version, server clock and notification device/badge.
using System;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static class AccountEndpoints
    {
        public static void Map(RouteGroupBuilder sg, Store store, Gate gate)
        {
            sg.MapPost("account/login", Gate.Open((ctx, f) => LogIn(store, f)));
            sg.MapPost("account/logout", gate.Signed((s, f) =>
            {
                store.LogOut(s);
                return Reply.Ok(AccountInfo(s), "Đăng xuất thành công");
            }, true));
            sg.MapPost("account/check_session", gate.Signed((s, f) => Reply.Ok(AccountInfo(s)), true));
            sg.MapPost("account/change_check_pass2", gate.Signed((s, f) =>
            {
                s.TradingPasswordSaved = true;
                return Reply.Ok(AccountInfo(s));
            }));
            sg.MapPost("account/validate_trading_password", gate.Signed((s, f) =>
            {
                if (!store.CheckTradingPassword(s, f["ClientCode"], f["TradingPassword"]))
                {
                    return Reply.Error(-1006, store.Message(-1006), new { ErrorCode = -1006, Message = store.Message(-1006) });
                }
                return Reply.Ok(AccountInfo(s));
            }));
            sg.MapPost("account/check_login_first", gate.Signed((s, f) => Reply.Ok(AccountInfo(s)), true));
            sg.MapPost("account/ChangePassword1st", gate.Signed((s, f) =>
            {
                var english = (f["Language"] ?? "").StartsWith("en", StringComparison.OrdinalIgnoreCase);
                var error = store.ChangePasswordFirst(s, f["LoginName"], f["OldPass"], f["NewPass"], f["OldTradePass"], f["NewTradePass"]);
                if (error != 0)
                {
                    return Reply.Error(error, store.Message(error, english), new { ErrorCode = error, Message = store.Message(error, english) });
                }
                return Reply.Ok(AccountInfo(s), english ? "Your password has been changed. Please log in again." : "Đổi mật khẩu thành công. Quý khách vui lòng đăng nhập lại.");
            }, true));

            sg.MapGet("open/permission", gate.Signed((s, f) => Reply.Ok(new { Table = s.Client.Products })));
            sg.MapGet("cache/error_code/ezgateway", Gate.Open((ctx, f) =>
            {
                var code = f.Get("code", "0");
                return store.Errors.TryGetValue(code, out var table) ? Reply.Ok(new { Table = table }) : Reply.Error(-1, "Unknown error table " + code);
            }));
            sg.MapGet("shovel/get", Gate.Open((ctx, f) => Reply.Ok(store.System.Shovel)));
            sg.MapPost("version/check", Gate.Open((ctx, f) =>
            {
                var product = f["ProductType"] ?? "";
                return store.System.Versions.TryGetValue(product, out var version) ? Reply.Ok(version) : Reply.Error(-1, "Unknown product type " + product);
            }));
            sg.MapGet("check_time", Gate.Open((ctx, f) =>
            {
                var utc = DateTime.UtcNow;
                return Reply.Ok(new
                {
                    TimeNow = utc.ToLocalTime().ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                    TimeUTC = utc.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture),
                    TimeStamp = new DateTimeOffset(utc).ToUnixTimeMilliseconds().ToString(CultureInfo.InvariantCulture),
                    TimeZone = "7"
                });
            }));

            sg.MapPost("notification/device/update", gate.Signed((s, f) =>
            {
                lock (store.Lock)
                {
                    s.Client.DeviceId = string.IsNullOrEmpty(f["Deviceid"]) ? null : f["Deviceid"];
                }
                return Reply.Ok(new { Count = s.Client.UnreadCount, Deviceid = s.Client.DeviceId });
            }, true));
            sg.MapGet("notification/unread/count", gate.Signed((s, f) => Reply.Ok(new { Count = s.Client.UnreadCount })));
        }

        /// <summary>
        /// A wrong name or password is refused with the account error code and its text, in Code/Message and in Data
        /// (the app's log-in only sees Data). During maintenance log-in is refused with -888888 and, as every other call,
        /// the maintenance notice.
        /// </summary>
        private static IResult LogIn(Store store, Fields f)
        {
            var shovel = store.System.Shovel;
            if (shovel.Active)
            {
                return Reply.Error(Reply.MaintenanceCode, shovel.CSDescVN, new
                {
                    shovel.CSStatus, shovel.CSDescVN, shovel.CSDescEN, shovel.CSFromDate, shovel.CSFromTime, shovel.CSTodate, shovel.CSToTime,
                    ErrorCode = Reply.MaintenanceCode,
                    Message = shovel.CSDescVN
                });
            }
            var session = store.LogIn(f["LoginName"], f["Password"], f["UserAgent"], f["IpClient"], out var error);
            if (session == null)
            {
                var text = store.Message(error);
                return Reply.Error(error, text, new { ErrorCode = error, Message = text, IsFirstLogin = false, IsCheckSessionSuccess = false });
            }
            return Reply.Ok(AccountInfo(session), "Đăng nhập thành công");
        }

        public static object AccountInfo(Session s)
        {
            var c = s.Client;
            return new
            {
                ErrorCode = 0,
                Message = "",
                Token = s.Token,
                SessionToken = s.SessionToken,
                Jwt = s.Jwt,
                LoginName = c.ClientCode,
                ClientCode = c.ClientCode,
                ClientName = c.ClientName,
                Email = c.Email,
                Mobile = c.Mobile,
                IsFirstLogin = c.FirstLogin,
                RsaToken = c.RsaToken,
                Areason = c.Areason,
                IsCheckSessionSuccess = true,
                IsRsaTokenTradingPassword = c.RsaToken == 1,
                IsSaveTradingPassword = s.TradingPasswordSaved,
                IsMargin = c.MarginContract != null,
                Accounts = c.Accounts.ToList()
            };
        }
    }
}
