// Stand-in for the stock gateway's trade controller (place, modify, cancel an order) and the lookups the order screen
// makes before it sends one: the stock's price band (cache/stock_info), its margin and MarPro lending rates. Results
// come as Code = Data.ErrorCode: 0, or the trading error code with its text.
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static class TradeEndpoints
    {
        public static void Map(RouteGroupBuilder sg, Store store, Gate gate)
        {
            sg.MapPost("trade/order", gate.Signed((s, f) => Place(store, s, f, "CASH")));
            sg.MapPost("trade/order/margin", gate.Signed((s, f) => Place(store, s, f, "MARGINMORTGAGE")));
            sg.MapPost("trade/order/marpro", gate.Signed((s, f) => Place(store, s, f, "MARPRO")));
            sg.MapPost("trade/order_hsx", gate.Signed((s, f) =>
                Result(store, store.ModifyOrder(s.Client, Long(f["TranID"]), Long(f["Quantity"]), Long(f["Price"])), Long(f["TranID"]))));
            sg.MapPut("trade/order", gate.Signed((s, f) =>
                Result(store, store.ModifyOrder(s.Client, Long(f["TranID"]), Long(f["Quantity"]), Long(f["Price"])), Long(f["TranID"]))));
            sg.MapDelete("trade/order", gate.Signed((s, f) =>
                Result(store, store.CancelOrder(s.Client, Long(f["TranID"])), Long(f["TranID"]))));

            sg.MapGet("cache/stock_info/ezgateway", gate.Signed((s, f) =>
            {
                lock (store.Lock)
                {
                    var stock = store.FindStock(f["code"]);
                    var table = stock == null ? new object[0] : new object[]
                    {
                        new
                        {
                            ASTOCKCODE = stock.StockCode,
                            ALASTPX = stock.RefPrice * 1000,
                            AHIGHPX = stock.Ceiling * 1000,
                            ALOWPX = stock.Floor * 1000,
                            ASTOCKDESC = stock.NameVI,
                            AEXCHANGE = stock.Exchange,
                            ASTOCKTYPE = 2
                        }
                    };
                    return Reply.Ok(new { Table = table });
                }
            }));
            sg.MapGet("margin/rate", gate.Signed((s, f) =>
            {
                var stock = store.FindStock(f["symbol"]);
                return Reply.Ok(new { Table = stock == null ? new object[0] : new object[] { new { Symbol = stock.StockCode, MARate = LendingRate(stock) } } });
            }));
            sg.MapGet("marpro/rate", gate.Signed((s, f) =>
            {
                var stock = store.FindStock(f["symbol"]);
                return Reply.Ok(new { Symbol = stock?.StockCode ?? f["symbol"], Rate = stock == null ? 0 : LendingRate(stock) });
            }));
        }

        /// <summary>Lending rate in percent: HOSE 50, HNX 40, UPCOM none.</summary>
        public static decimal LendingRate(Stock stock)
        {
            return stock.Exchange == "HOSE" ? 50 : stock.Exchange == "HNX" ? 40 : 0;
        }

        private static IResult Place(Store store, Session s, Fields f, string product)
        {
            var error = store.PlaceOrder(s, f["TradingPassword"], f["Exchange"], f["StockCode"], Long(f["Quantity"]), Long(f["Price"]),
                f["PriceType"], product, f["BuySell"], f["MarginContractNo"], out var order);
            return Result(store, error, order?.TranID ?? 0);
        }

        private static IResult Result(Store store, int error, long tranId)
        {
            if (error != 0)
            {
                var text = store.Message(error);
                return Reply.Error(error, text, new { ErrorCode = error, Message = text, TranID = tranId });
            }
            return Reply.Ok(new { ErrorCode = 0, Message = "Thành công", TranID = tranId });
        }

        /// <summary>0 for a missing or unreadable number (the checks then refuse it).</summary>
        private static long Long(string value)
        {
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var number) ? (long)number : 0;
        }
    }
}
