// Stand-in for the exchanges' push feeds: what the quote hubs send when the market moves. HOSE quotes go on the HSX
// hub keyed by row id (channel S5G_GROUP_QUOTE_66_UDP, decoded by the app with the row ids of hsx/data.ashx?s=quote);
// HNX and UPCOM quotes on the HNX hub keyed by code; index changes on each hub's index channel, where the HSX hub
// also sends the market session as [["STAT_ControlCode", code]].
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public static class QuoteFeeds
    {
        public const string HoQuoteChannel = "S5G_GROUP_QUOTE_66_UDP";
        public const string HoIndexChannel = "S5G_GROUP_INDEX_66_UDP";
        public const string HaQuoteChannel = "S5G_GROUP_QUOTE_HNX_UDP";
        public const string HaIndexChannel = "S5G_IG_SIGNALR_INDEX";

        public static void Connect(Store store, QuoteHub hsx, QuoteHub hnx)
        {
            store.PriceChanged += stock =>
            {
                lock (store.Lock)
                {
                    if (stock.Exchange == "HOSE")
                    {
                        hsx.Push(new { Channel = HoQuoteChannel, Change = new Dictionary<string, object> { [stock.RowID] = QuoteFields(stock) } });
                    }
                    else
                    {
                        hnx.Push(new { Channel = HaQuoteChannel, Change = new Dictionary<string, object> { [stock.StockCode] = QuoteFields(stock) } });
                    }
                    PushIndexes(store, hsx, "HSX", HoIndexChannel, stock);
                    PushIndexes(store, hnx, "HNX", HaIndexChannel, stock);
                }
            };
            store.MarketStatusChanged += status => hsx.Push(MarketStatus(status));
        }

        public static object MarketStatus(string status)
        {
            return new { Channel = HoIndexChannel, Change = new[] { new[] { "STAT_ControlCode", status } } };
        }

        private static void PushIndexes(Store store, QuoteHub hub, string feed, string channel, Stock stock)
        {
            var indexes = store.IndexesOf(feed, stock);
            if (indexes.Count > 0)
            {
                hub.Push(new { Channel = channel, Change = indexes.ToDictionary(i => i.IndexCode, i => i.Fields(store.Constituents(i))) });
            }
        }

        /// <summary>The feed's numbered fields; 1-3 (band) come before 13 (change), which the app reads against them.</summary>
        private static Dictionary<string, string> QuoteFields(Stock s)
        {
            return new Dictionary<string, string>
            {
                ["1"] = Format.Price(s.RefPrice),
                ["2"] = Format.Price(s.Ceiling),
                ["3"] = Format.Price(s.Floor),
                ["5"] = Format.BookPrice(s.BookPrice(-1, 3)),
                ["6"] = s.BookQty(-1, 3).ToString(),
                ["7"] = Format.BookPrice(s.BookPrice(-1, 2)),
                ["8"] = s.BookQty(-1, 2).ToString(),
                ["9"] = Format.BookPrice(s.BookPrice(-1, 1)),
                ["10"] = s.BookQty(-1, 1).ToString(),
                ["11"] = Format.Price(s.LastPrice),
                ["12"] = s.MatchQty.ToString(),
                ["13"] = Format.Price(s.Change),
                ["14"] = Format.BookPrice(s.BookPrice(1, 1)),
                ["15"] = s.BookQty(1, 1).ToString(),
                ["16"] = Format.BookPrice(s.BookPrice(1, 2)),
                ["17"] = s.BookQty(1, 2).ToString(),
                ["18"] = Format.BookPrice(s.BookPrice(1, 3)),
                ["19"] = s.BookQty(1, 3).ToString(),
                ["21"] = s.TotalQtty.ToString(),
                ["22"] = Format.Price(s.OpenPrice),
                ["23"] = Format.Price(s.HighestPrice),
                ["24"] = Format.Price(s.LowestPrice),
                ["26"] = (s.TotalQtty / 20).ToString(),
                ["27"] = (s.TotalQtty / 25).ToString()
            };
        }
    }
}
