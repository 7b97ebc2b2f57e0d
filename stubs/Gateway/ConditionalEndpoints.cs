// Stand-in for the stock gateway's conditional-order (EzStoploss) paths under the trade controller: place, history by
// status, dates and symbol, cancel a waiting one, and the stock's corporate actions the order screen warns of.
using System;
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static class ConditionalEndpoints
    {
        private static readonly string[] DateFormats = { "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd" };

        public static void Map(RouteGroupBuilder sg, Store store, Gate gate)
        {
            store.StartConditionalOrders();
            sg.MapPost("trade/stoploss", gate.Signed((s, f) =>
            {
                var error = store.PlaceConditionalOrder(s.Client, f["BuySell"], f["StockCode"], Long(f["Quantity"]), Long(f["Price"]),
                    Long(f["ActivePrice"]), (int)Long(f["Greater"]), f["ProductType"], f["ContractNo"], f["OrderTerms"], out var order);
                return Result(store, error, order?.Id ?? 0);
            }));
            sg.MapGet("trade/stoploss", gate.Signed((s, f) =>
            {
                var status = int.TryParse(f["status"], out var value) ? value : 9999;
                var rows = store.ConditionalHistory(s.Client, status, Day(f["from_date"]) ?? DateTime.MinValue, Day(f["to_date"]) ?? DateTime.MaxValue, f["symbol"]);
                return Reply.Ok(new { Table = rows });
            }));
            sg.MapDelete("trade/stoploss", gate.Signed((s, f) => Result(store, store.CancelConditionalOrder(s.Client, Long(f["TranID"])), Long(f["TranID"]))));
            sg.MapGet("trade/corporate_action", gate.Signed((s, f) =>
                Reply.Ok(new { Table = store.CorporateActions(f["symbol"], Day(f["from_date"]) ?? DateTime.Today, Day(f["to_date"]) ?? DateTime.Today.AddMonths(3)) })));
        }

        private static IResult Result(Store store, int error, long id)
        {
            var text = error == 0 ? "Thành công" : store.Message(error);
            var data = new { ErrorCode = error, ErrorMess = text, TranID = id };
            return error == 0 ? Reply.Ok(data) : Reply.Error(error, text, data);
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
