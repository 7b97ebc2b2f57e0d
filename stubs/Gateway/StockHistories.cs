// Stand-in for the exchanges' history database: a stock's past sessions, derived from its seed price band so the
// same code always has the same past; the latest session is today's trading. Also the company's financial
// statements, scaled from its shares and price.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public static class StockHistories
    {
        private const int Sessions = 400;

        public class Day
        {
            public Stock Stock { get; set; }
            public DateTime Date { get; set; }
            public decimal Ref { get; set; }
            public decimal Ceiling { get; set; }
            public decimal Floor { get; set; }
            public decimal Open { get; set; }
            public decimal High { get; set; }
            public decimal Low { get; set; }
            public decimal Close { get; set; }
            public long Qty { get; set; }
        }

        private static int Seed(string code)
        {
            var seed = 17;
            foreach (var ch in code)
            {
                seed = seed * 31 + ch;
            }
            return Math.Abs(seed);
        }

        /// <summary>Price-to-earnings multiple fixed by the code (8 to 19).</summary>
        public static decimal EarningsMultiple(Stock stock)
        {
            return 8 + Seed(stock.StockCode) % 12;
        }

        /// <summary>Sessions newest first: today from the live stock, then weekdays back, each closing at the next one's reference.</summary>
        public static IEnumerable<Day> Days(Stock stock)
        {
            var band = stock.Ceiling == stock.RefPrice ? 0.07m : (stock.Ceiling - stock.RefPrice) / stock.RefPrice;
            var date = DateTime.Today;
            var day = new Day
            {
                Stock = stock, Date = date, Ref = stock.RefPrice, Ceiling = stock.Ceiling, Floor = stock.Floor, Open = stock.OpenPrice,
                High = stock.HighestPrice, Low = stock.LowestPrice, Close = stock.LastPrice, Qty = stock.TotalQtty
            };
            var seed = Seed(stock.StockCode);
            for (var i = 0; i < Sessions; i++)
            {
                yield return day;
                do
                {
                    date = date.AddDays(-1);
                }
                while (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday);
                // The previous session closed at this one's reference; its own reference moved by up to ±2%.
                var close = day.Ref;
                var move = ((seed + i * 7919) % 41 - 20) / 1000m;
                var reference = Round(stock, close / (1 + move));
                day = new Day
                {
                    Stock = stock, Date = date, Ref = reference, Ceiling = Round(stock, reference * (1 + band)),
                    Floor = Round(stock, reference * (1 - band)), Open = reference, Close = close,
                    High = Math.Max(reference, close) + stock.Tick, Low = Math.Min(reference, close) - stock.Tick,
                    Qty = Math.Max(100, stock.TotalQtty * (50 + (seed + i * 104729) % 100) / 100 / 100 * 100)
                };
            }
        }

        private static decimal Round(Stock stock, decimal price)
        {
            return Math.Round(price / stock.Tick, 0) * stock.Tick;
        }

        /// <summary>Daily sessions of a stock, or of an index from its constituents' closes; null for an unknown symbol.</summary>
        public static List<Day> Chart(Store store, string symbol)
        {
            var code = (symbol ?? "").Split(':').Last().Trim().ToUpperInvariant();
            code = code == "VNINDEX" ? "VNI" : code == "HNXINDEX" ? "HNX" : code == "UPCOMINDEX" ? "UPCOM" : code;
            var stock = store.FindStock(code);
            if (stock != null)
            {
                return Days(stock).ToList();
            }
            var index = store.Indexes.FirstOrDefault(i => i.IndexCode == code);
            if (index == null)
            {
                return null;
            }
            var members = store.Constituents(index).Select(s => Days(s).ToList()).ToList();
            var refCap = store.Constituents(index).Sum(s => s.RefPrice * s.ListedShares);
            var days = new List<Day>();
            for (var i = 0; i < Sessions; i++)
            {
                var cap = members.Sum(m => m[i].Close * m[i].Stock.ListedShares);
                var value = Math.Round(index.RefValue * cap / refCap, 2);
                days.Add(new Day { Date = members[0][i].Date, Open = value, High = value, Low = value, Close = value, Qty = members.Sum(m => m[i].Qty) });
            }
            return days;
        }

        /// <summary>The line items of a statement (by its gateway name): code, parent, level, VI and EN name, share of revenue.</summary>
        public static List<(string Code, string Parent, int Level, string Vi, string En, decimal Share)> Statement(string name)
        {
            switch (name)
            {
                case "GetFinancial_Balance":
                    return new List<(string, string, int, string, string, decimal)>
                    {
                        ("100", "", 1, "TÀI SẢN NGẮN HẠN", "CURRENT ASSETS", 0.62m),
                        ("110", "100", 2, "Tiền và tương đương tiền", "Cash and cash equivalents", 0.18m),
                        ("200", "", 1, "TÀI SẢN DÀI HẠN", "LONG-TERM ASSETS", 0.75m),
                        ("270", "", 1, "TỔNG CỘNG TÀI SẢN", "TOTAL ASSETS", 1.37m),
                        ("400", "", 1, "VỐN CHỦ SỞ HỮU", "OWNERS' EQUITY", 0.81m)
                    };
                case "GetFinancial_IncStatement":
                    return new List<(string, string, int, string, string, decimal)>
                    {
                        ("10", "", 1, "Doanh thu thuần", "Net revenue", 1m),
                        ("20", "", 1, "Lợi nhuận gộp", "Gross profit", 0.31m),
                        ("50", "", 1, "Lợi nhuận trước thuế", "Profit before tax", 0.14m),
                        ("60", "", 1, "Lợi nhuận sau thuế", "Profit after tax", 0.115m)
                    };
                case "GetFinancial_CashFlowData":
                case "GetFinancial_CashFlowDirect":
                    return new List<(string, string, int, string, string, decimal)>
                    {
                        ("20", "", 1, "Lưu chuyển tiền từ hoạt động kinh doanh", "Cash flow from operating activities", 0.16m),
                        ("30", "", 1, "Lưu chuyển tiền từ hoạt động đầu tư", "Cash flow from investing activities", -0.07m),
                        ("40", "", 1, "Lưu chuyển tiền từ hoạt động tài chính", "Cash flow from financing activities", -0.05m)
                    };
                case "GetFinancial_RatiosDetails":
                    return new List<(string, string, int, string, string, decimal)>
                    {
                        ("1", "", 1, "Biên lợi nhuận gộp (%)", "Gross margin (%)", 0.31m),
                        ("2", "", 1, "Biên lợi nhuận ròng (%)", "Net margin (%)", 0.115m),
                        ("3", "", 1, "ROE (%)", "ROE (%)", 0.142m)
                    };
                default:
                    return null;
            }
        }

        /// <summary>
        /// Ten periods ending with the asked one (year, or the quarter ending in month "period" of that year), oldest
        /// first; revenue per period from the company's market cap, growing 3% a period.
        /// </summary>
        public static object Financials(Stock stock, List<(string Code, string Parent, int Level, string Vi, string En, decimal Share)> lines,
            bool yearly, int year, int period, bool english)
        {
            var captions = new Dictionary<string, string>();
            var periods = new List<decimal>();
            var quarter = period == 12 || period == 0 ? 4 : period / 3;
            var revenue = stock.RefPrice * 1000 * stock.ListedShares / EarningsMultiple(stock) / 0.115m / 1000000 / (yearly ? 1 : 4);
            for (var i = 0; i < 10; i++)
            {
                var back = 9 - i;
                string caption;
                if (yearly)
                {
                    caption = (year - back).ToString();
                }
                else
                {
                    var q = quarter - back;
                    var y = year;
                    while (q <= 0)
                    {
                        q += 4;
                        y--;
                    }
                    caption = "Q" + q + "/" + y;
                }
                captions["col" + (i + 1)] = caption;
                periods.Add(Math.Round(revenue / (decimal)Math.Pow(1.03, back), 0));
            }
            var rows = lines.Select(l =>
            {
                var row = new Dictionary<string, string>
                {
                    ["code"] = l.Code, ["parentCode"] = l.Parent, ["level"] = l.Level.ToString(), ["description"] = english ? l.En : l.Vi
                };
                for (var i = 0; i < 10; i++)
                {
                    row["col" + (i + 1)] = l.Code.Length == 1 ? (l.Share * 100).ToString("0.00") : Math.Round(periods[i] * l.Share, 0).ToString();
                }
                return row;
            }).ToList();
            return new { FinancialBalanceTable = new[] { captions }, FinancialBalanceTable1 = rows };
        }
    }
}
