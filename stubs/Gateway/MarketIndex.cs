// Stand-in for the exchanges' index data: an index computed from its constituents' prices.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public class MarketIndex
    {
        public string IndexCode { get; set; }
        /// <summary>HSX or HNX: the feed and hub that carry the index (UPCOM is on HNX's).</summary>
        public string Exchange { get; set; }
        public decimal RefValue { get; set; }
        public long BaseQty { get; set; }
        /// <summary>Value traded before the seeded stocks, in billions of VND.</summary>
        public decimal BaseValue { get; set; }
        public List<string> Constituents { get; set; }

        /// <summary>Capitalisation-weighted: the reference value moved by the constituents' price change.</summary>
        public decimal Value(IList<Stock> stocks)
        {
            var refCap = stocks.Sum(s => s.RefPrice * s.ListedShares);
            var cap = stocks.Sum(s => s.LastPrice * s.ListedShares);
            return refCap == 0 ? RefValue : Math.Round(RefValue * cap / refCap, 2);
        }

        public Dictionary<string, string> Fields(IList<Stock> stocks)
        {
            var value = Value(stocks);
            var change = value - RefValue;
            return new Dictionary<string, string>
            {
                ["IndexValue"] = Format.Price(value),
                ["Change"] = Format.Price(change),
                ["ChangePercent"] = Format.Price(RefValue == 0 ? 0 : Math.Round(change * 100 / RefValue, 2)),
                ["TotalQty"] = (BaseQty + stocks.Sum(s => s.TotalQtty)).ToString(),
                ["TotalValue"] = Format.Price(Math.Round(BaseValue + stocks.Sum(s => s.TotalValue) / 1000000000m, 2)),
                ["CountInc"] = stocks.Count(s => s.LastPrice > s.RefPrice).ToString(),
                ["CountEqual"] = stocks.Count(s => s.LastPrice == s.RefPrice).ToString(),
                ["CountDown"] = stocks.Count(s => s.LastPrice < s.RefPrice).ToString()
            };
        }
    }
}
