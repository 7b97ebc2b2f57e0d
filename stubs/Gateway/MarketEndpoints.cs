// Stand-in for the market-data hosts: the live-price gateway (/g5gliveprice/?s=...), the exchanges' data.ashx feeds
// (indexes, rights and HOSE row ids), the company-name list (/root/data.ashx) and the public IP lookup (/).
// Bare JSON, no envelope, no auth.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Gateway
{
    public static class MarketEndpoints
    {
        public static void Map(WebApplication app, Store store)
        {
            app.MapGet("/", (HttpContext ctx) => Results.Text(ctx.Connection.RemoteIpAddress?.MapToIPv4().ToString() ?? "127.0.0.1"));
            app.MapGet("/api/ApiData/GetBrowserDetail", (HttpContext ctx) => Reply.Bare(new
            {
                IpAddress = ctx.Connection.RemoteIpAddress?.MapToIPv4().ToString(),
                UserAgent = ctx.Request.Headers.UserAgent.ToString()
            }));
            app.MapGet("/g5gliveprice/", (HttpContext ctx) => LivePrice(store, ctx.Request.Query));
            app.MapGet("/g5gliveprice/broker/", (HttpContext ctx) => LivePrice(store, ctx.Request.Query));
            app.MapGet("/root/data.ashx", (HttpContext ctx) => CompanyNames(store, ctx.Request.Query));
            app.MapGet("/hsx/data.ashx", (HttpContext ctx) => ExchangeData(store, "HSX", ctx.Request.Query));
            app.MapGet("/hnx/data.ashx", (HttpContext ctx) => ExchangeData(store, "HNX", ctx.Request.Query));
        }

        private static IResult LivePrice(Store store, IQueryCollection query)
        {
            lock (store.Lock)
            {
                switch (query["s"].ToString())
                {
                    case "codename":
                        var exchange = query["c"].ToString() switch { "1" => "HOSE", "2" => "HNX", "3" => "UPCOM", _ => null };
                        return Reply.Bare(store.Stocks.Where(s => exchange == null || s.Exchange == exchange).Select(s => new
                        {
                            s.StockCode,
                            s.Exchange,
                            StockName_VI = s.NameVI,
                            StockName_EN = s.NameEN,
                            StockType = 2
                        }).ToList());
                    case "quotes2":
                        var codes = query["symbol"].ToString().Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                        return Reply.Bare(codes.Select(store.FindStock).Where(s => s != null).Select(Quote).ToList());
                    default:
                        return Results.BadRequest("unknown s=" + query["s"]);
                }
            }
        }

        /// <summary>A quote row as the watchlists read it; the book is three levels around the last price.</summary>
        public static Dictionary<string, string> Quote(Stock s)
        {
            var quote = new Dictionary<string, string>
            {
                ["Code"] = s.StockCode,
                ["CenterNo"] = s.CenterNo,
                ["UpDown"] = s.UpDown,
                ["RefPrice"] = Format.Price(s.RefPrice),
                ["Ceiling"] = Format.Price(s.Ceiling),
                ["Floor"] = Format.Price(s.Floor),
                ["MatchPrice"] = Format.Price(s.LastPrice),
                ["MatchQtty"] = s.MatchQty.ToString(),
                ["ChangePrice"] = Format.Price(s.Change),
                ["TotalQtty"] = s.TotalQtty.ToString(),
                ["OpenPrice"] = Format.Price(s.OpenPrice),
                ["HighestPrice"] = Format.Price(s.HighestPrice),
                ["LowestPrice"] = Format.Price(s.LowestPrice),
                ["Average"] = (s.TotalQtty == 0 ? s.RefPrice * 1000 : Math.Round(s.TotalValue / s.TotalQtty)).ToString("0"), // in VND, as the app reads it
                ["Room"] = s.ForeignRoom.ToString(),
                ["ForeignBuyQtty"] = (s.TotalQtty / 20).ToString(),
                ["ForeignSellQtty"] = (s.TotalQtty / 25).ToString()
            };
            for (var level = 1; level <= 4; level++)
            {
                var bid = s.BookPrice(-1, level);
                var ask = s.BookPrice(1, level);
                quote["BuyPrice" + level] = Format.BookPrice(bid);
                quote["BuyQtty" + level] = bid == 0 ? "" : s.BookQty(-1, level).ToString();
                quote["SellPrice" + level] = Format.BookPrice(ask);
                quote["SellQtty" + level] = ask == 0 ? "" : s.BookQty(1, level).ToString();
            }
            return quote;
        }

        private static IResult CompanyNames(Store store, IQueryCollection query)
        {
            if (query["s"] != "company_name")
            {
                return Results.BadRequest("unknown s=" + query["s"]);
            }
            var english = query["language"] == "en";
            return Reply.Bare(store.Stocks.Select((s, i) => new
            {
                Company_Id = 1000 + i,
                s.StockCode,
                Code_Id = i + 1,
                Ex = s.Exchange,
                StockName = english ? s.NameEN : s.NameVI
            }).ToList());
        }

        /// <summary>
        /// s=index: the feed's indexes (HSX: VNI, VN30...; HNX: HNX, HNX30, UPCOM...).
        /// s=quote: l=All (HSX) gives every HOSE stock with its RowID and latest right ("BE"); l=HNXIndex and
        /// l=HNXUpcomIndex give HNX / UPCOM stocks that have a right ("232").
        /// </summary>
        private static IResult ExchangeData(Store store, string feed, IQueryCollection query)
        {
            lock (store.Lock)
            {
                switch (query["s"].ToString())
                {
                    case "index":
                        return Reply.Bare(store.IndexesOf(feed).Select(i =>
                        {
                            var fields = i.Fields(store.Constituents(i));
                            var row = new Dictionary<string, string> { ["IndexCode"] = i.IndexCode };
                            foreach (var pair in fields)
                            {
                                row[pair.Key] = pair.Value;
                            }
                            return row;
                        }).ToList());
                    case "quote":
                        var list = query["l"].ToString();
                        var exchange = feed == "HSX" && list == "All" ? "HOSE" : feed == "HNX" && list == "HNXIndex" ? "HNX" : feed == "HNX" && list == "HNXUpcomIndex" ? "UPCOM" : null;
                        if (exchange == null)
                        {
                            return Results.BadRequest("unknown l=" + list);
                        }
                        var rights = new Dictionary<string, Dictionary<string, string>>();
                        foreach (var stock in store.Stocks.Where(s => s.Exchange == exchange && (exchange == "HOSE" || s.Right != null)))
                        {
                            var row = new Dictionary<string, string>();
                            if (stock.RowID != null)
                            {
                                row["RowID"] = stock.RowID;
                            }
                            foreach (var pair in stock.Right ?? new Dictionary<string, string>())
                            {
                                row[pair.Key] = pair.Value;
                            }
                            rights[stock.StockCode] = row;
                        }
                        return Reply.Bare(rights);
                    default:
                        return Results.BadRequest("unknown s=" + query["s"]);
                }
            }
        }
    }
}
