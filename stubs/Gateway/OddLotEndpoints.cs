// Stand-in for the stock gateway's odd-lot controller: the client's odd lots, sell one (trading password), the list of
// odd-lot sales by date and cancelling a waiting one.
using System;
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static class OddLotEndpoints
    {
        private static readonly string[] DateFormats = { "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd" };

        public static void Map(RouteGroupBuilder sg, Store store, Gate gate)
        {
            store.StartOddLots();
            sg.MapGet("oddlot/list", gate.Signed((s, f) => Reply.Ok(new { Table = store.OddLots(s.Client) })));
            sg.MapPost("oddlot/order", gate.Signed((s, f) =>
                Result(store, store.SellOddLot(s.Client, f["TradingPassword"], f["StockCode"], Long(f["Quantity"])))));
            sg.MapGet("oddlot/order", gate.Signed((s, f) =>
                Reply.Ok(new { Table = store.OddLotOrders(s.Client, Day(f["from_date"]) ?? DateTime.MinValue, Day(f["to_date"]) ?? DateTime.MaxValue) })));
            sg.MapDelete("oddlot/order", gate.Signed((s, f) => Result(store, store.CancelOddLot(s.Client, Long(f["TranID"])))));
        }

        private static IResult Result(Store store, int error)
        {
            var data = new { ErrorCode = error };
            return error == 0 ? Reply.Ok(data) : Reply.Error(error, store.Message(error), data);
        }

        private static DateTime? Day(string text)
        {
            return DateTime.TryParseExact((text ?? "").Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day : (DateTime?)null;
        }

        private static long Long(string value)
        {
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var number) ? (long)number : 0;
        }
    }
}
