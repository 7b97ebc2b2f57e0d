// Stand-in for the stock gateway's market-watch controller: each client's watchlist templates. Business results
// come as Code 0 with Data.ErrorCode ("0" or the trading error code), which is what the app reads.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static class WatchlistEndpoints
    {
        public static void Map(RouteGroupBuilder sg, Store store, Gate gate)
        {
            sg.MapGet("marketwatch/template", gate.Signed((s, f) =>
            {
                var table = store.Watchlists(s.Client).ConvertAll(w => new
                {
                    w.ID,
                    w.TemplateName,
                    w.CodeList,
                    DefaultMarketWatch = w.Default ? "1" : "0",
                    Username = s.Client.ClientCode
                });
                return Reply.Ok(new { WLTable = table });
            }));
            sg.MapPost("marketwatch/template", gate.Signed((s, f) =>
            {
                var error = store.AddWatchlist(s.Client, f["TemplateName"], f["CodeList"], out var id);
                return Result(store, error, id);
            }));
            sg.MapPut("marketwatch/template", gate.Signed((s, f) =>
                Result(store, store.UpdateWatchlist(s.Client, f["TemplateID"], f["TemplateName"], f["CodeList"]), f["TemplateID"])));
            sg.MapDelete("marketwatch/template", gate.Signed((s, f) =>
                Result(store, store.DeleteWatchlist(s.Client, f["TemplateID"]), f["TemplateID"])));
            sg.MapPost("marketwatch/template_default", gate.Signed((s, f) =>
                Result(store, store.SetDefaultWatchlist(s.Client, f["TemplateID"]), f["TemplateID"])));
        }

        private static IResult Result(Store store, int error, string id)
        {
            var message = error == 0 ? "Thành công" : store.Message(error);
            return Reply.Ok(new { ErrorCode = error.ToString(), TemplateID = id, Message = message }, message);
        }
    }
}
