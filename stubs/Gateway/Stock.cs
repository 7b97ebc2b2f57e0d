// Stand-in for the exchanges' price data: one listed stock with its price band and today's trading.
using System;
using System.Collections.Generic;

namespace Gateway
{
    public class Stock
    {
        public string StockCode { get; set; }
        /// <summary>HOSE, HNX or UPCOM.</summary>
        public string Exchange { get; set; }
        public string NameVI { get; set; }
        public string NameEN { get; set; }
        /// <summary>Prices are in thousands of VND, as the feeds send them.</summary>
        public decimal RefPrice { get; set; }
        public decimal Ceiling { get; set; }
        public decimal Floor { get; set; }
        public decimal LastPrice { get; set; }
        public decimal OpenPrice { get; set; }
        public decimal HighestPrice { get; set; }
        public decimal LowestPrice { get; set; }
        public long MatchQty { get; set; }
        public long TotalQtty { get; set; }
        /// <summary>Traded value in VND.</summary>
        public decimal TotalValue { get; set; }
        public long ListedShares { get; set; }
        public long ForeignRoom { get; set; }
        /// <summary>HOSE row id used by the HSX quote hub instead of the code.</summary>
        public string RowID { get; set; }
        /// <summary>Latest corporate action: "BE" (HOSE letter code) or "232" (HNX numeric code) to its code.</summary>
        public Dictionary<string, string> Right { get; set; }

        public decimal Tick => Exchange != "HOSE" ? 0.1m : RefPrice < 10 ? 0.01m : RefPrice < 50 ? 0.05m : 0.1m;

        public decimal Change => LastPrice - RefPrice;

        /// <summary>c = ceiling, f = floor, u = up, d = down, r = at reference.</summary>
        public string UpDown => LastPrice == Ceiling ? "c" : LastPrice == Floor ? "f" : LastPrice > RefPrice ? "u" : LastPrice < RefPrice ? "d" : "r";

        public string CenterNo => Exchange == "HOSE" ? "1" : Exchange == "HNX" ? "2" : "9";

        /// <summary>Price of the i-th best bid (side -1) or ask (side 1), i from 1; 0 when outside the band.</summary>
        public decimal BookPrice(int side, int level)
        {
            var price = LastPrice + side * level * Tick;
            return price < Floor || price > Ceiling ? 0 : price;
        }

        /// <summary>Resting quantity at a book level, fixed by the code, side and level.</summary>
        public long BookQty(int side, int level)
        {
            var seed = 0;
            foreach (var ch in StockCode)
            {
                seed = seed * 31 + ch;
            }
            return (Math.Abs(seed + side * 7 + level * 13) % 90 + 10) * 100;
        }

        public void Seed()
        {
            if (OpenPrice == 0)
            {
                OpenPrice = RefPrice;
            }
            HighestPrice = Math.Max(RefPrice, LastPrice);
            LowestPrice = Math.Min(RefPrice, LastPrice);
            MatchQty = 100;
            TotalValue = TotalQtty * LastPrice * 1000;
        }

        public void Trade(decimal price, long qty)
        {
            LastPrice = price;
            MatchQty = qty;
            TotalQtty += qty;
            TotalValue += qty * price * 1000;
            HighestPrice = Math.Max(HighestPrice, price);
            LowestPrice = Math.Min(LowestPrice, price);
        }
    }
}
