// Stand-in for the feeds behind the stock-detail, index and chart screens: the live-price gateway's statistics,
// histories, index detail, top lists and world indexes (/g5gliveprice/?s=...), the exchanges' put-through feeds
// (/hsx|hnx/data.ashx?s=pt), the research gateway (Quademex: ratios and financial statements) and the chart data
// feed (/chart3api/history). Everything is computed from the seed stocks and indexes and today's trading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Gateway
{
    public static class StockDetailEndpoints
    {
        private const int PageSize = 10;

        private static readonly string[] LivePriceTypes =
        {
            "statistic", "hist_stock", "hist_order", "hist_fom", "world_indices", "top_realtime",
            "realtime_index_ho", "realtime_index_up", "realtime_index_ha", "realtime_index_hnx30", "realtime_index_vni30"
        };

        public static void Map(WebApplication app, Store store)
        {
            // The live-price and data.ashx paths are already routed by MarketEndpoints; the kinds served here are
            // answered before routing reaches them.
            app.Use(async (ctx, next) =>
            {
                var path = ctx.Request.Path.Value ?? "";
                var kind = ctx.Request.Query["s"].ToString();
                IResult result = null;
                if ((path == "/g5gliveprice/" || path == "/g5gliveprice/broker/") && LivePriceTypes.Contains(kind))
                {
                    lock (store.Lock)
                    {
                        result = LivePrice(store, kind, ctx.Request.Query);
                    }
                }
                else if ((path == "/hsx/data.ashx" || path == "/hnx/data.ashx") && kind == "pt")
                {
                    lock (store.Lock)
                    {
                        result = PutThrough(store, path.StartsWith("/hsx"));
                    }
                }
                if (result == null)
                {
                    await next();
                    return;
                }
                await result.ExecuteAsync(ctx);
            });
            app.MapGet("/Financial/GetTabRatiosView", (string lstStockCode) =>
            {
                lock (store.Lock)
                {
                    var codes = (lstStockCode ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                    var rows = codes.Select(store.FindStock).Where(s => s != null).Select(Ratios).ToList();
                    return Quademex(new { Table = rows });
                }
            });
            app.MapGet("/api/CompanyFinancialApi/{statement}", (string statement, HttpRequest request) =>
            {
                lock (store.Lock)
                {
                    var stock = store.FindStock(request.Query["stockCode"]);
                    var lines = StockHistories.Statement(statement);
                    if (stock == null || lines == null)
                    {
                        return Quademex(new { FinancialBalanceTable = new object[0], FinancialBalanceTable1 = new object[0] }, 0);
                    }
                    int.TryParse(request.Query["year"], out var year);
                    int.TryParse(request.Query["period"], out var period);
                    var yearly = request.Query["dateType"] == "1";
                    var english = request.Query["language"] == "EN";
                    return Quademex(StockHistories.Financials(stock, lines, yearly, year, period, english));
                }
            });
            app.MapGet("/chart3api/history", (string symbol, string resolution, long? from, long? to) =>
            {
                lock (store.Lock)
                {
                    var days = StockHistories.Chart(store, symbol);
                    if (days == null)
                    {
                        return Reply.Bare(new { s = "no_data" });
                    }
                    var start = DateTimeOffset.FromUnixTimeSeconds(from ?? 0).UtcDateTime.Date;
                    var end = DateTimeOffset.FromUnixTimeSeconds(to ?? DateTimeOffset.UtcNow.ToUnixTimeSeconds()).UtcDateTime.Date;
                    var rows = days.Where(d => d.Date >= start && d.Date <= end).OrderBy(d => d.Date).ToList();
                    return Reply.Bare(new
                    {
                        s = rows.Count == 0 ? "no_data" : "ok",
                        t = rows.Select(d => new DateTimeOffset(d.Date, TimeSpan.Zero).ToUnixTimeSeconds()),
                        o = rows.Select(d => d.Open),
                        h = rows.Select(d => d.High),
                        l = rows.Select(d => d.Low),
                        c = rows.Select(d => d.Close),
                        v = rows.Select(d => d.Qty)
                    });
                }
            });
        }

        private static IResult Quademex(object data, int code = 1)
        {
            return Reply.Bare(new { Code = code, Message = code == 1 ? "Success" : "No data", Data = data });
        }

        private static IResult LivePrice(Store store, string kind, IQueryCollection query)
        {
            int.TryParse(query["pageindex"], out var page);
            page = Math.Max(page, 1);
            switch (kind)
            {
                case "statistic":
                    var stock = store.FindStock(query["symbol"]);
                    return Reply.Bare(stock == null ? new object[0] : new object[] { Statistic(stock) });
                case "hist_stock":
                    return Reply.Bare(Page(store, query["code"], page, d => new Dictionary<string, string>
                    {
                        ["TranDate"] = d.Date.ToString("dd/MM/yyyy"),
                        ["TranDateUS"] = d.Date.ToString("MM/dd/yyyy"),
                        ["StockSymbol"] = d.Stock.StockCode,
                        ["Ceiling"] = Format.Price(d.Ceiling),
                        ["Floor"] = Format.Price(d.Floor),
                        ["Basic"] = Format.Price(d.Ref),
                        ["Open"] = Format.Price(d.Open),
                        ["Close"] = Format.Price(d.Close),
                        ["Highest"] = Format.Price(d.High),
                        ["Lowest"] = Format.Price(d.Low),
                        ["ChangePrice"] = Format.Price(d.Close - d.Ref),
                        ["PercentPrice"] = Percent(d.Close - d.Ref, d.Ref),
                        ["AP"] = Format.Price(d.Close),
                        ["NTQ"] = d.Qty.ToString(),
                        ["NTV"] = (d.Qty * d.Close * 1000).ToString("0"),
                        ["PTQ"] = (d.Qty / 50).ToString(),
                        ["PTV"] = (d.Qty / 50 * d.Close * 1000).ToString("0"),
                        ["TTQ"] = (d.Qty + d.Qty / 50).ToString(),
                        ["TTV"] = ((d.Qty + d.Qty / 50) * d.Close * 1000).ToString("0"),
                        ["Status"] = "1"
                    }));
                case "hist_order":
                    return Reply.Bare(Page(store, query["code"], page, d => new Dictionary<string, string>
                    {
                        ["TradingDate"] = d.Date.ToString("dd/MM/yyyy"),
                        ["BidCount"] = (d.Qty / 700).ToString(),
                        ["TotalBidQtty"] = (d.Qty * 11 / 10).ToString(),
                        ["OfferCount"] = (d.Qty / 800).ToString(),
                        ["TotalOfferQtty"] = (d.Qty * 9 / 10).ToString(),
                        ["BidOffer"] = (d.Qty * 2 / 10).ToString(),
                        ["BestBuyPrice"] = Thousand(d.Close - d.Stock.Tick),
                        ["BestBuyQtty"] = (d.Qty / 40).ToString(),
                        ["BestOfferPrice"] = Thousand(d.Close + d.Stock.Tick),
                        ["BestOfferQtty"] = (d.Qty / 45).ToString(),
                        ["CeilingPrice"] = Thousand(d.Ceiling),
                        ["FloorPrice"] = Thousand(d.Floor),
                        ["RefPrice"] = Thousand(d.Ref)
                    }));
                case "hist_fom":
                    return Reply.Bare(Page(store, query["code"], page, d => new Dictionary<string, string>
                    {
                        ["TranDate"] = d.Date.ToString("dd/MM/yyyy"),
                        ["BuyForeignQtty"] = (d.Qty / 20).ToString(),
                        ["BuyForeignValue"] = (d.Qty / 20 * d.Close * 1000).ToString("0"),
                        ["SellForeignQtty"] = (d.Qty / 25).ToString(),
                        ["SellForeignValue"] = (d.Qty / 25 * d.Close * 1000).ToString("0"),
                        ["CurrentRoom"] = d.Stock.ForeignRoom.ToString()
                    }));
                case "world_indices":
                    return Reply.Bare(store.WorldIndexes.Select(w => new
                    {
                        w.IndexName,
                        IndexValue = Format.Price(w.Value),
                        Change = Format.Price(w.Value - w.RefValue),
                        ChangePercent = Format.Price(Math.Round((w.Value - w.RefValue) * 100 / w.RefValue, 2))
                    }).ToList());
                case "top_realtime":
                    var code = query["c"].ToString() switch { "2" => "HNX", "3" => "UPCOM", "4" => "VN30", "5" => "HNX30", _ => "VNI" };
                    var index = store.Indexes.FirstOrDefault(i => i.IndexCode == code);
                    var members = index == null ? new List<Stock>() : store.Constituents(index);
                    var top = query["type"].ToString() switch
                    {
                        "2" => members.Where(s => s.LastPrice < s.RefPrice).OrderBy(s => s.Change / s.RefPrice),
                        "3" => members.OrderByDescending(s => s.TotalQtty),
                        _ => members.Where(s => s.LastPrice > s.RefPrice).OrderByDescending(s => s.Change / s.RefPrice)
                    };
                    return Reply.Bare(top.Take(10).Select(s => new
                    {
                        s.StockCode,
                        MatchPrice = Format.Price(s.LastPrice),
                        ChangePrice = Format.Price(s.Change),
                        ChangePercent = Format.Price(Math.Round(s.Change * 100 / s.RefPrice, 2)),
                        TotalQtty = s.TotalQtty.ToString()
                    }).ToList());
                default:
                    var indexCode = kind switch
                    {
                        "realtime_index_up" => "UPCOM",
                        "realtime_index_ha" => "HNX",
                        "realtime_index_hnx30" => "HNX30",
                        "realtime_index_vni30" => "VN30",
                        _ => "VNI"
                    };
                    var market = store.Indexes.First(i => i.IndexCode == indexCode);
                    var row = new Dictionary<string, string> { ["IndexCode"] = market.IndexCode };
                    foreach (var pair in market.Fields(store.Constituents(market)))
                    {
                        row[pair.Key] = pair.Value;
                    }
                    return Reply.Bare(new[] { row });
            }
        }

        /// <summary>
        /// One page of a stock's past sessions, newest first (none for an unknown code), as the app reads it: a header row
        /// (the page and its size) that the app skips, then the sessions.
        /// </summary>
        private static List<Dictionary<string, string>> Page(Store store, string code, int page, Func<StockHistories.Day, Dictionary<string, string>> row)
        {
            var stock = store.FindStock(code);
            var rows = new List<Dictionary<string, string>> { new Dictionary<string, string> { ["PageIndex"] = page.ToString(), ["PageSize"] = PageSize.ToString() } };
            rows.AddRange(stock == null ? Enumerable.Empty<Dictionary<string, string>>() : StockHistories.Days(stock).Skip((page - 1) * PageSize).Take(PageSize).Select(row));
            return rows;
        }

        /// <summary>
        /// PUT-through (negotiated) volume of each stock for today: HSX as {PutExec: rows} keyed by the pair ["1", code],
        /// HNX as rows with the code as RowID; the volume is the pair ["7", qty].
        /// </summary>
        private static IResult PutThrough(Store store, bool hsx)
        {
            var stocks = store.Stocks.Where(s => hsx ? s.Exchange == "HOSE" : s.Exchange != "HOSE").ToList();
            var rows = stocks.Select((s, i) => new
            {
                RowID = hsx ? (i + 1).ToString() : s.StockCode,
                InfoList = new List<List<object>>
                {
                    new List<object> { "1", s.StockCode },
                    new List<object> { "7", (s.TotalQtty / 50).ToString() }
                }
            }).ToList();
            return hsx ? Reply.Bare(new { PutExec = rows }) : Reply.Bare(rows);
        }

        private static Dictionary<string, string> Statistic(Stock s)
        {
            return new Dictionary<string, string>
            {
                ["CODE"] = s.StockCode,
                ["CENTER"] = s.CenterNo,
                ["TRADING_DATE"] = DateTime.Today.ToString("dd/MM/yyyy"),
                ["BASIC_PRICE"] = Thousand(s.RefPrice),
                ["CEILING_PRICE"] = Thousand(s.Ceiling),
                ["FLOOR_PRICE"] = Thousand(s.Floor),
                ["OPEN_PRICE"] = Thousand(s.OpenPrice),
                ["CLOSE_PRICE"] = Thousand(s.LastPrice),
                ["HIGHEST_PRICE"] = Thousand(s.HighestPrice),
                ["LOWEST_PRICE"] = Thousand(s.LowestPrice),
                ["AVERAGE_PRICE"] = Thousand(s.TotalQtty == 0 ? s.RefPrice : s.TotalValue / s.TotalQtty / 1000),
                ["TOTAL_TRADING_QTTY"] = s.TotalQtty.ToString(),
                ["TOTAL_TRADING_VALUE"] = s.TotalValue.ToString("0"),
                ["NM_TOTAL_TRADED_QTTY"] = s.TotalQtty.ToString(),
                ["NM_TOTAL_TRADED_VALUE"] = s.TotalValue.ToString("0"),
                ["CHANGE_VALUE"] = Thousand(s.Change),
                ["CHANGE_PERCENT"] = Percent(s.Change, s.RefPrice),
                ["ROOM_REMAIN"] = s.ForeignRoom.ToString(),
                ["FOREIGN_BUY_QTTY"] = (s.TotalQtty / 20).ToString(),
                ["FOREIGN_SELL_QTTY"] = (s.TotalQtty / 25).ToString()
            };
        }

        /// <summary>
        /// The ratios row of a stock: market cap from today's price, EPS and book value per share from the code's
        /// fixed earnings yield, foreign room from the 49% limit and the seed's remaining room, 52-week band from the
        /// generated history.
        /// </summary>
        private static object Ratios(Stock s)
        {
            var price = s.LastPrice * 1000;
            var eps = Math.Round(price / StockHistories.EarningsMultiple(s), 0);
            var bookValue = Math.Round(price / (1 + StockHistories.EarningsMultiple(s) / 10m), 0);
            var roomTotal = Math.Round(s.ListedShares * 0.49m, 0);
            var roomCurrent = roomTotal - s.ForeignRoom;
            var days = StockHistories.Days(s).Take(250).ToList();
            return new
            {
                s.StockCode,
                MktCap = price * s.ListedShares,
                PE = Math.Round(price / eps, 2),
                RepEPS = eps,
                EpsAdj = eps,
                PBv = Math.Round(price / bookValue, 2),
                PeriodBvOcp = bookValue,
                Last4qBvOCp = bookValue,
                Os = (decimal)s.ListedShares,
                Listed = (decimal)s.ListedShares,
                AvgQty10 = (decimal)Math.Round(days.Take(10).Average(d => d.Qty), 0),
                Low52 = days.Min(d => d.Low) * 1000,
                High52 = days.Max(d => d.High) * 1000,
                TLSHNN = Math.Round(roomCurrent * 100m / s.ListedShares, 2),
                RoomTotal = roomTotal,
                RoomCurrent = roomCurrent,
                RoomRemain = (decimal)s.ForeignRoom,
                RoomRatio = Math.Round(roomCurrent * 100m / s.ListedShares, 2),
                YTD = (decimal)days.Take(120).Sum(d => d.Qty / 20 - d.Qty / 25),
                MTD = (decimal)days.Take(20).Sum(d => d.Qty / 20 - d.Qty / 25),
                TradingDate = DateTime.Today,
                PeAdj = Math.Round(price / eps, 2),
                PbAdj = Math.Round(price / bookValue, 2)
            };
        }

        private static string Thousand(decimal price)
        {
            return (price * 1000).ToString("0", CultureInfo.InvariantCulture);
        }

        private static string Percent(decimal change, decimal reference)
        {
            return reference == 0 ? "0" : Math.Round(change * 100 / reference, 2).ToString(CultureInfo.InvariantCulture);
        }
    }
}
