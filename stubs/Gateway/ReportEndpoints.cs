// Stand-in for the stock gateway's report controller, the order reports: today's orders (order_detail,
// client_activity), today's matches (traded_result), order and match history over from_date..to_date (dd/MM/yyyy),
// and the client's sellable shares (stock_balance), all read from the orders kept in memory. Data is {"Table": [...]}.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Gateway
{
    public static partial class ReportEndpoints
    {
        private static readonly string[] DateFormats = { "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd", "dd-MM-yyyy" };

        public static void Map(RouteGroupBuilder sg, Store store, Gate gate)
        {
            MapAccount(sg, store, gate);
            sg.MapGet("report/order_detail", gate.Signed((s, f) => Table(store, () => Today(store, s).Select(Row))));
            sg.MapGet("report/client_activity", gate.Signed((s, f) => Table(store, () => Today(store, s).Select(o =>
            {
                var row = Row(o);
                row["AORIGORDERID"] = o.TranID.ToString();
                row["ALASTTRANID"] = o.TranID.ToString();
                return row;
            }))));
            sg.MapGet("report/traded_result", gate.Signed((s, f) => Table(store, () => Today(store, s).SelectMany(o => o.Fills).Select(m => new
            {
                OrderNo = m.Order.TranID.ToString(),
                m.Order.StockCode,
                BuySell = m.Order.BuySell,
                MatchedQuantity = m.Quantity,
                MatchedPrice = m.Price,
                MatchedTime = m.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture)
            }))));
            sg.MapGet("report/order_history", gate.Signed((s, f) => Range(store, s, f, orders => orders.Select(o =>
            {
                var row = Row(o);
                row["AREMAININGQTY"] = o.RemainingQty;
                return row;
            }))));
            sg.MapGet("report/traded_result_history", gate.Signed((s, f) => Range(store, s, f, orders => orders.SelectMany(o => o.Fills).Select(m => new
            {
                TradeDate = m.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                OrderNo = m.Order.TranID.ToString(),
                m.Order.StockCode,
                BuySell = m.Order.BuySell,
                MatchedQuantity = m.Quantity,
                MatchedPrice = m.Price,
                MatchedValue = m.Quantity * m.Price * 1000,
                Fee = Math.Round(m.Quantity * m.Price * 1000 * Store.FeeRate),
                Tax = m.Order.IsBuy ? 0 : Math.Round(m.Quantity * m.Price * 1000 * Store.SellTaxRate)
            }))));
            sg.MapGet("report/stock_balance", gate.Signed((s, f) => Table(store, () => s.Client.Stocks.Select(h => new
            {
                s.Client.ClientCode,
                ContractNo = "",
                Scrip = h.StockCode,
                CurrentQuantity = store.FreeShares(s.Client, h.StockCode),
                HTVRate = 0,
                ContractType = "",
                Exchange = store.FindStock(h.StockCode)?.Exchange,
                MarNum = ""
            }).Where(b => b.CurrentQuantity > 0))));
        }

        private static IEnumerable<Order> Today(Store store, Session s)
        {
            return store.OrdersOf(s.Client).Where(o => o.PlacedAt.Date == Store.Now.Date);
        }

        private static IResult Range(Store store, Session s, Fields f, Func<IEnumerable<Order>, IEnumerable<object>> rows)
        {
            if (!TryDate(f["from_date"], out var from) || !TryDate(f["to_date"], out var to))
            {
                return Reply.Error(-1, "from_date and to_date must be dd/MM/yyyy");
            }
            return Table(store, () => rows(store.OrdersOf(s.Client).Where(o => o.PlacedAt.Date >= from && o.PlacedAt.Date <= to).Reverse()));
        }

        private static IResult Table(Store store, Func<IEnumerable<object>> rows)
        {
            lock (store.Lock)
            {
                return Reply.Ok(new { Table = rows().ToList() });
            }
        }

        private static bool TryDate(string value, out DateTime date)
        {
            return DateTime.TryParseExact((value ?? "").Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>An order as the gateway's order reports send it: upper-case A* keys, figures as text.</summary>
        private static Dictionary<string, object> Row(Order o)
        {
            var (statusVn, statusEn) = o.Cancelled ? ("Đã hủy", "Cancelled")
                : o.RemainingQty == 0 ? ("Đã khớp", "Matched")
                : o.TradedQty > 0 ? ("Khớp một phần", "Partially matched")
                : ("Chờ khớp", "Waiting");
            var (messageVn, messageEn) = o.Cancelled ? ("Lệnh đã hủy", "Order cancelled")
                : o.TradedQty > 0 ? ($"Khớp {o.TradedQty:N0} giá {o.Fills.Last().Price:0.00}", $"Matched {o.TradedQty:N0} at {o.Fills.Last().Price:0.00}")
                : ("Lệnh đã vào sàn", "Order sent to the exchange");
            var last = o.Fills.LastOrDefault();
            return new Dictionary<string, object>
            {
                ["ATRANID"] = o.TranID.ToString(),
                ["AORDERID"] = o.TranID.ToString(),
                ["ACLIENTCODE"] = o.Client.ClientCode,
                ["AORDERTYPE"] = o.IsBuy ? "Buy" : "Sell",
                ["AORDERTYPE_VN"] = o.IsBuy ? "Mua" : "Bán",
                ["ADATETIME"] = o.PlacedAt.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                ["ALASTTRADEDTIME"] = last == null ? "" : last.Time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                ["ASTOCKCODE"] = o.StockCode,
                ["APRODUCTTYPE"] = o.ProductType,
                ["APRODUCTTYPE_VN"] = o.ProductType == "CASH" ? "Thường" : o.ProductType == "MARPRO" ? "MarPro" : "Ký quỹ/Cầm cố",
                ["ABUYSELL"] = o.BuySell,
                ["AQUANTITY"] = o.Quantity.ToString(),
                ["ATRADEDQTY"] = o.TradedQty.ToString(),
                ["AMODIFYQTY"] = o.ModifyQty.ToString(),
                ["APRICETYPE"] = o.PriceType,
                ["APRICE"] = o.PriceType == "LO" ? o.Price.ToString("0.00", CultureInfo.InvariantCulture) : o.PriceType,
                ["AEXCHANGE"] = o.Exchange,
                ["AORDERSTATUS_VN"] = statusVn,
                ["AORDERSTATUS"] = statusEn,
                ["ATRADINGACCOUNT"] = "INTERNET",
                ["ATRADINGACCOUNT_VN"] = "Internet",
                ["AREMAININGQTY"] = o.RemainingQty.ToString(),
                ["AEXCHANGEORDERNO"] = (o.Exchange == "HOSE" ? "HO" : "HA") + o.TranID,
                ["AMARKETSEGMENT"] = "NORMAL",
                ["ACONTRACTNO"] = o.MarginContractNo ?? "",
                ["AORDERSESSION"] = o.PriceType == "ATO" ? "ATO" : o.PriceType == "ATC" ? "ATC" : "CONTINUOUS",
                ["AERRORCODE"] = "0",
                ["APLACEDBY"] = o.PlacedBy,
                ["AMODIFYUNDERPROCESS"] = "0",
                ["ACANCELUNDERPROCESS"] = "0",
                ["AMESSAGE_VN"] = messageVn,
                ["AMESSAGE_EN"] = messageEn
            };
        }
    }
}
