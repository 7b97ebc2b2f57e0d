// Stand-in for the broker's back office, part 4: each client's orders in memory. A new or changed order is checked
// against the stock's price band and step, the lot, the cash (buy) or the free shares (sell); a limit order at or
// through the best opposite price, or a market order, matches at once at that price, which moves the client's cash
// and holdings and becomes the stock's last price (pushed by the quote hubs through Trade); a trade fills the waiting
// limit orders its price reaches. Results are the trading error codes of data/errors.json (table "0"), 0 on success.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        public const decimal FeeRate = 0.0015m;
        public const decimal SellTaxRate = 0.001m;
        public const long Lot = 100;

        public const int UnknownStock = 1006;
        public const int OutOfBand = 2001;
        public const int WrongStep = 2002;
        public const int WrongQuantity = 2003;
        public const int NotEnoughCash = 2004;
        public const int NotEnoughStock = 2005;
        public const int WrongPriceType = 2006;
        public const int UnknownOrder = 2007;
        public const int OrderClosed = 2008;
        public const int NotRegistered = 2009;
        public const int BelowMatched = 2010;
        public const int WrongExchange = 2011;
        public const int WrongTradingPassword = -1006;

        private readonly List<Order> _orders = new List<Order>();
        private long _nextTranId = 1000001;

        /// <summary>Order times: the machine's local time, the clock the phone's date pickers read too.</summary>
        public static DateTime Now => DateTime.Now;

        /// <summary>The client's orders, oldest first; read them under Lock.</summary>
        public IEnumerable<Order> OrdersOf(Client client)
        {
            return _orders.Where(o => o.Client == client);
        }

        /// <summary>
        /// A new order. exchange is the app's HSX or HNX, price in VND, product CASH / MARGINMORTGAGE / MARPRO.
        /// </summary>
        public int PlaceOrder(Session session, string tradingPassword, string exchange, string code, long quantity, long price,
            string priceType, string product, string buySell, string marginContractNo, out Order order)
        {
            order = null;
            Fill fill;
            lock (_lock)
            {
                var client = session.Client;
                if (tradingPassword != client.TradingPassword && !(session.TradingPasswordSaved && string.IsNullOrEmpty(tradingPassword)))
                {
                    return WrongTradingPassword;
                }
                if (!Registered(client, product))
                {
                    return NotRegistered;
                }
                var stock = FindStock(code);
                if (stock == null)
                {
                    return UnknownStock;
                }
                if ((exchange == "HSX") != (stock.Exchange == "HOSE") || !(exchange == "HSX" || exchange == "HNX"))
                {
                    return WrongExchange;
                }
                priceType = (priceType ?? "").Trim().ToUpperInvariant();
                if (!PriceTypes(stock.Exchange).Contains(priceType))
                {
                    return WrongPriceType;
                }
                var side = (buySell ?? "").Trim().ToUpperInvariant().StartsWith("S") ? "S" : "B";
                var candidate = new Order
                {
                    Client = client,
                    Exchange = stock.Exchange,
                    StockCode = stock.StockCode,
                    BuySell = side,
                    PriceType = priceType,
                    ProductType = product,
                    Quantity = quantity,
                    Price = priceType == "LO" ? price / 1000m : 0,
                    MarginContractNo = side == "S" ? marginContractNo : null,
                    PlacedBy = client.ClientCode,
                    PlacedAt = Now
                };
                var error = Check(candidate, stock, null);
                if (error != 0)
                {
                    return error;
                }
                candidate.TranID = _nextTranId++;
                _orders.Add(candidate);
                order = candidate;
                fill = Match(order, stock);
            }
            Publish(fill);
            return 0;
        }

        /// <summary>A waiting order's new quantity and price (VND); it may then match.</summary>
        public int ModifyOrder(Client client, long tranId, long quantity, long price)
        {
            Fill fill;
            lock (_lock)
            {
                var order = _orders.FirstOrDefault(o => o.Client == client && o.TranID == tranId);
                if (order == null)
                {
                    return UnknownOrder;
                }
                if (!order.IsOpen)
                {
                    return OrderClosed;
                }
                if (quantity <= order.TradedQty)
                {
                    return BelowMatched;
                }
                var stock = FindStock(order.StockCode);
                var changed = new Order
                {
                    Client = client,
                    Exchange = order.Exchange,
                    StockCode = order.StockCode,
                    BuySell = order.BuySell,
                    PriceType = order.PriceType,
                    ProductType = order.ProductType,
                    Quantity = quantity - order.TradedQty,
                    Price = order.PriceType == "LO" ? price / 1000m : 0
                };
                var error = Check(changed, stock, order);
                if (error != 0)
                {
                    return error;
                }
                order.Quantity = quantity;
                order.Price = changed.Price;
                order.ModifyQty = quantity;
                fill = Match(order, stock);
            }
            Publish(fill);
            return 0;
        }

        public int CancelOrder(Client client, long tranId)
        {
            lock (_lock)
            {
                var order = _orders.FirstOrDefault(o => o.Client == client && o.TranID == tranId);
                if (order == null)
                {
                    return UnknownOrder;
                }
                if (!order.IsOpen)
                {
                    return OrderClosed;
                }
                order.Cancelled = true;
                return 0;
            }
        }

        /// <summary>Shares of the code the client can still sell: holdings less open sell orders.</summary>
        public long FreeShares(Client client, string code, Order except = null)
        {
            var held = client.Stocks.Where(h => string.Equals(h.StockCode, code, StringComparison.OrdinalIgnoreCase)).Sum(h => h.Quantity);
            return held - OrdersOf(client).Where(o => o != except && o.IsOpen && !o.IsBuy && o.StockCode == code).Sum(o => o.RemainingQty);
        }

        /// <summary>Cash (VND) the client can still spend: the balance less what open buy orders hold.</summary>
        public decimal FreeCash(Client client, Order except = null)
        {
            return client.Cash.Balance - OrdersOf(client).Where(o => o != except && o.IsOpen && o.IsBuy).Sum(Cost);
        }

        /// <summary>What is left of the margin contract's credit limit (VND).</summary>
        public static decimal CreditRoom(Client client)
        {
            return client.MarginContract == null ? 0 : Math.Max(0, client.MarginContract.CreditLimit - client.MarginContract.Debt);
        }

        public static IReadOnlyList<string> PriceTypes(string exchange)
        {
            return exchange == "HOSE" ? new[] { "LO", "ATO", "ATC", "MP" } : exchange == "HNX" ? new[] { "LO", "ATC", "MTL", "MOK", "MAK" } : new[] { "LO" };
        }

        private bool Registered(Client client, string product)
        {
            return product switch
            {
                "CASH" => true,
                "MARGINMORTGAGE" => client.MarginContract != null,
                "MARPRO" => client.Products.Any(p => p.product == "EzMarginPro" && (p.status == "2" || p.status == "5")),
                _ => false
            };
        }

        /// <summary>Lot, band, step and balance checks of an order's open part; except is the order being changed.</summary>
        private int Check(Order order, Stock stock, Order except)
        {
            if (order.Quantity <= 0 || order.Quantity % Lot != 0)
            {
                return WrongQuantity;
            }
            if (order.PriceType == "LO")
            {
                if (order.Price < stock.Floor || order.Price > stock.Ceiling)
                {
                    return OutOfBand;
                }
                if (order.Price % stock.Tick != 0)
                {
                    return WrongStep;
                }
            }
            if (order.IsBuy)
            {
                var room = order.ProductType == "CASH" ? 0 : CreditRoom(order.Client);
                return Cost(order) > FreeCash(order.Client, except) + room ? NotEnoughCash : 0;
            }
            return order.Quantity > FreeShares(order.Client, order.StockCode, except) ? NotEnoughStock : 0;
        }

        /// <summary>Cash a buy order's open part holds: at its limit, or the ceiling for the other price types, plus fee.</summary>
        private decimal Cost(Order order)
        {
            var price = order.PriceType == "LO" ? order.Price : FindStock(order.StockCode).Ceiling;
            return order.RemainingQty * price * 1000 * (1 + FeeRate);
        }

        /// <summary>
        /// Matches the whole open part at the best opposite price, or at a trade's price, when the order reaches it
        /// (market orders always do when there is one); ATO/ATC orders wait for their session. Moves cash and
        /// holdings; null when no match.
        /// </summary>
        private Fill Match(Order order, Stock stock, decimal tradePrice = 0)
        {
            if (order.PriceType == "ATO" || order.PriceType == "ATC")
            {
                return null;
            }
            var best = tradePrice > 0 ? tradePrice : stock.BookPrice(order.IsBuy ? 1 : -1, 1);
            var reaches = best > 0 && (order.PriceType != "LO" || (order.IsBuy ? order.Price >= best : order.Price <= best));
            if (!reaches)
            {
                if (order.PriceType != "LO")
                {
                    order.Cancelled = true;
                }
                return null;
            }
            var fill = new Fill { Order = order, Quantity = order.RemainingQty, Price = best, Time = Now };
            order.Fills.Add(fill);
            var client = order.Client;
            var value = fill.Quantity * best * 1000;
            var holding = client.Stocks.FirstOrDefault(h => h.StockCode == order.StockCode);
            if (order.IsBuy)
            {
                var cost = value * (1 + FeeRate);
                if (holding == null)
                {
                    holding = new Holding { StockCode = order.StockCode };
                    client.Stocks.Add(holding);
                }
                holding.AvgPrice = Math.Round((holding.AvgPrice * holding.Quantity + best * fill.Quantity) / (holding.Quantity + fill.Quantity), 2);
                holding.Quantity += fill.Quantity;
                if (cost > client.Cash.Balance && client.MarginContract != null && order.ProductType != "CASH")
                {
                    client.MarginContract.Debt += cost - Math.Max(0, client.Cash.Balance);
                    client.Cash.Balance = Math.Min(0, client.Cash.Balance);
                }
                else
                {
                    client.Cash.Balance -= cost;
                }
            }
            else
            {
                client.Cash.Balance += value * (1 - FeeRate - SellTaxRate);
                holding.Quantity -= fill.Quantity;
                if (holding.Quantity == 0)
                {
                    client.Stocks.Remove(holding);
                }
            }
            return fill;
        }

        /// <summary>A match becomes the stock's last price, which the quote hubs push.</summary>
        private void Publish(Fill fill)
        {
            if (fill != null)
            {
                Trade(fill.Order.StockCode, fill.Price, fill.Quantity);
            }
        }
    }
}
