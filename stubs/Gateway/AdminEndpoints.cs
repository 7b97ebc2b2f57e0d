// The stand-in's own paths (no real server has them), for tests and hand checks: expire sessions, trade a stock at a
// price, set the market session, switch maintenance on or off, publish an app version, make a client change the
// password on the accounts site before anything else, show a client's state.
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Gateway
{
    public static class AdminEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            var admin = app.MapGroup("/_admin");
            admin.MapPost("/expire", (string client) =>
            {
                return store.FindClient(client) == null ? Results.NotFound("unknown client " + client) : Reply.Bare(new { Expired = store.Expire(client) });
            });
            admin.MapPost("/price", (string code, string price, long? qty) =>
            {
                if (!decimal.TryParse(price, NumberStyles.Number, CultureInfo.InvariantCulture, out var value))
                {
                    return Results.BadRequest("price must be a number in thousands of VND, e.g. 70.5");
                }
                var error = store.Trade(code, value, qty ?? 100);
                return error != null ? Results.BadRequest(error) : Reply.Bare(MarketEndpoints.Quote(store.FindStock(code)));
            });
            admin.MapPost("/requirepasswordchange", (string client) =>
            {
                var found = store.FindClient(client);
                lock (store.Lock)
                {
                    return found == null ? Results.NotFound("unknown client " + client) : Reply.Bare(new { MustChangePassword = found.MustChangePassword = true });
                }
            });
            admin.MapPost("/market", (string status) =>
            {
                var error = store.SetMarketStatus(status);
                return error != null ? Results.BadRequest(error) : Reply.Bare(new { MarketStatus = store.System.MarketStatus });
            });
            admin.MapPost("/shovel", (int status, string from, string to) =>
            {
                lock (store.Lock)
                {
                    var shovel = store.System.Shovel;
                    shovel.CSStatus = status;
                    var start = ParseOr(from, "22:00 " + System.DateTime.Now.ToString("dd/MM/yyyy"));
                    var end = ParseOr(to, "23:59 " + System.DateTime.Now.ToString("dd/MM/yyyy"));
                    (shovel.CSFromTime, shovel.CSFromDate) = (status == 0 ? start.time : "", status == 0 ? start.date : "");
                    (shovel.CSToTime, shovel.CSTodate) = (status == 0 ? end.time : "", status == 0 ? end.date : "");
                    return Reply.Bare(shovel);
                }
            });
            admin.MapPost("/version", (string product, string version) =>
            {
                lock (store.Lock)
                {
                    store.System.Versions[product] = version;
                    return Reply.Bare(store.System.Versions);
                }
            });
            admin.MapGet("/client", (string client) =>
            {
                var found = store.FindClient(client);
                lock (store.Lock)
                {
                    return found == null ? Results.NotFound("unknown client " + client) : Reply.Bare(new { Client = found, Sessions = store.SessionCount(found) });
                }
            });
        }

        /// <summary>"HH:mm dd/MM/yyyy" split into time and date.</summary>
        private static (string time, string date) ParseOr(string value, string fallback)
        {
            var parts = (string.IsNullOrWhiteSpace(value) ? fallback : value).Split(' ', 2);
            return (parts[0], parts.Length > 1 ? parts[1] : "");
        }
    }
}
