// Stand-in for the broker's back office, part 3: prices, indexes and the market session; raises events that the
// quote hubs push to the app.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        /// <summary>Raised after a trade changed a stock's price, outside the lock.</summary>
        public event Action<Stock> PriceChanged;
        public event Action<string> MarketStatusChanged;

        public Stock FindStock(string code)
        {
            code = (code ?? "").Trim();
            return Stocks.FirstOrDefault(s => string.Equals(s.StockCode, code, StringComparison.OrdinalIgnoreCase));
        }

        public List<Stock> Constituents(MarketIndex index)
        {
            return index.Constituents.Select(FindStock).Where(s => s != null).ToList();
        }

        /// <summary>Indexes on the given feed (HSX or HNX) that hold the stock, or all of them when stock is null.</summary>
        public List<MarketIndex> IndexesOf(string exchange, Stock stock = null)
        {
            return Indexes.Where(i => i.Exchange == exchange && (stock == null || i.Constituents.Contains(stock.StockCode))).ToList();
        }

        /// <summary>A match at the given price, which fills the waiting orders it reaches: null on success, else why it was refused.</summary>
        public string Trade(string code, decimal price, long qty)
        {
            Stock stock;
            lock (_lock)
            {
                stock = FindStock(code);
                if (stock == null)
                {
                    return "unknown stock code " + code;
                }
                if (price < stock.Floor || price > stock.Ceiling)
                {
                    return $"price {price} is outside {stock.Floor}..{stock.Ceiling}";
                }
                if (price % stock.Tick != 0)
                {
                    return $"price {price} is not a multiple of the tick {stock.Tick}";
                }
                if (qty <= 0)
                {
                    return "quantity must be positive";
                }
                stock.Trade(price, qty);
                foreach (var order in _orders.Where(o => o.IsOpen && o.StockCode == stock.StockCode).ToList())
                {
                    Match(order, stock, price);
                }
            }
            PriceChanged?.Invoke(stock);
            return null;
        }

        /// <summary>Null on success, else why the code was refused.</summary>
        public string SetMarketStatus(string status)
        {
            status = (status ?? "").Trim().ToUpperInvariant();
            if (status.Length != 1 || !",G,P,O,F,A,C,J,K,I,Z,".Contains("," + status + ","))
            {
                return "unknown market status " + status;
            }
            lock (_lock)
            {
                System.MarketStatus = status;
            }
            MarketStatusChanged?.Invoke(status);
            return null;
        }
    }
}
