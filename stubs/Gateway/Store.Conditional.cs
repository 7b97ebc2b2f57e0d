// Stand-in for the broker's back office, conditional (EzStoploss) orders: each client's orders in memory. When a
// stock's price moves (a trade on the stand-in's market or a match of a normal order) every waiting order of the stock
// whose activation price it reaches becomes a normal order (Store.Orders); a refused one is marked rejected with the
// refusal's text. Results are error codes, 0 on success.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        public const int WrongActivePrice = 2101;
        public const int WrongExpiryDate = 2102;
        public const int NotWaiting = 2103;

        private readonly List<ConditionalOrder> _conditionalOrders = new List<ConditionalOrder>();
        private long _nextConditionalId = 5000001;

        /// <summary>Adds the conditional orders' error texts and fires waiting orders when a price moves.</summary>
        public void StartConditionalOrders()
        {
            lock (_lock)
            {
                AddTradingErrors(new[]
                {
                    new ErrorEntry { ErrorCode = WrongActivePrice, ErrorDescVN = "Giá kích hoạt không hợp lệ.", ErrorDescEN = "The activation price is not valid." },
                    new ErrorEntry { ErrorCode = WrongExpiryDate, ErrorDescVN = "Ngày hết hạn không hợp lệ.", ErrorDescEN = "The expiry date is not valid." },
                    new ErrorEntry { ErrorCode = NotWaiting, ErrorDescVN = "Lệnh không còn ở trạng thái chờ kích hoạt.", ErrorDescEN = "The order is no longer waiting to trigger." }
                });
            }
            PriceChanged += Activate;
        }

        /// <summary>A new conditional order; price and activePrice in VND, expiry "dd/MM/yyyy" (empty: today).</summary>
        public int PlaceConditionalOrder(Client client, string buySell, string code, long quantity, long price, long activePrice,
            int greater, string product, string contractNo, string expiry, out ConditionalOrder order)
        {
            order = null;
            lock (_lock)
            {
                var stock = FindStock(code);
                if (stock == null)
                {
                    return UnknownStock;
                }
                if (quantity <= 0 || quantity % Lot != 0)
                {
                    return WrongQuantity;
                }
                if (activePrice <= 0)
                {
                    return WrongActivePrice;
                }
                if (price != 0 && (price < stock.Floor * 1000 || price > stock.Ceiling * 1000))
                {
                    return OutOfBand;
                }
                var expiryDate = DateTime.Today;
                if (!string.IsNullOrWhiteSpace(expiry) && !DateTime.TryParseExact(expiry.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out expiryDate)
                    || expiryDate < DateTime.Today)
                {
                    return WrongExpiryDate;
                }
                var side = (buySell ?? "").Trim().ToUpperInvariant().StartsWith("S") ? "S" : "B";
                product = product switch { "1" => "MARGINMORTGAGE", "2" => "MARPRO", "0" or null or "" => "CASH", _ => product };
                if (!Registered(client, product))
                {
                    return NotRegistered;
                }
                if (side == "S" && quantity > FreeShares(client, stock.StockCode))
                {
                    return NotEnoughStock;
                }
                order = new ConditionalOrder
                {
                    Id = _nextConditionalId++,
                    Client = client,
                    StockCode = stock.StockCode,
                    BuySell = side,
                    Quantity = quantity,
                    Price = price,
                    ActivePrice = activePrice,
                    Greater = greater == 1 ? 1 : 0,
                    ProductType = product,
                    ContractNo = contractNo,
                    ExpiryDate = expiryDate,
                    CreatedAt = Now
                };
                _conditionalOrders.Add(order);
                return 0;
            }
        }

        /// <summary>The client's conditional orders created between the days, newest first; status 9999 for all, symbol "ALL".</summary>
        public List<object> ConditionalHistory(Client client, int status, DateTime from, DateTime to, string symbol)
        {
            lock (_lock)
            {
                return _conditionalOrders.Where(o => o.Client == client && o.CreatedAt.Date >= from && o.CreatedAt.Date <= to
                        && (status == 9999 || o.CurrentStatus(DateTime.Today) == status)
                        && (string.IsNullOrEmpty(symbol) || symbol == "ALL" || string.Equals(o.StockCode, symbol, StringComparison.OrdinalIgnoreCase)))
                    .OrderByDescending(o => o.Id).Select(o => o.Row(DateTime.Today)).ToList();
            }
        }

        public int CancelConditionalOrder(Client client, long id)
        {
            lock (_lock)
            {
                var order = _conditionalOrders.FirstOrDefault(o => o.Client == client && o.Id == id);
                if (order == null)
                {
                    return UnknownOrder;
                }
                if (order.CurrentStatus(DateTime.Today) != ConditionalOrder.Waiting)
                {
                    return NotWaiting;
                }
                order.Status = ConditionalOrder.Cancelled;
                return 0;
            }
        }

        /// <summary>Sends every waiting order of the stock whose activation price the last price reached.</summary>
        private void Activate(Stock stock)
        {
            List<ConditionalOrder> fired;
            lock (_lock)
            {
                var last = stock.LastPrice * 1000;
                fired = _conditionalOrders.Where(o => o.StockCode == stock.StockCode && o.CurrentStatus(DateTime.Today) == ConditionalOrder.Waiting
                    && (o.Greater == 1 ? last >= o.ActivePrice : last <= o.ActivePrice)).ToList();
                foreach (var order in fired)
                {
                    order.Status = ConditionalOrder.Activated;
                    order.SentAt = Now;
                }
            }
            foreach (var order in fired)
            {
                var session = new Session { Client = order.Client, TradingPasswordSaved = true };
                var marketType = stock.Exchange == "HOSE" ? "MP" : stock.Exchange == "HNX" ? "MTL" : "LO";
                var price = order.Price != 0 || marketType != "LO" ? order.Price : (long)((order.BuySell == "S" ? stock.Floor : stock.Ceiling) * 1000);
                var error = PlaceOrder(session, "", stock.Exchange == "HOSE" ? "HSX" : "HNX", order.StockCode, order.Quantity, price,
                    order.Price != 0 ? "LO" : marketType, order.ProductType, order.BuySell, order.ContractNo, out var placed);
                lock (_lock)
                {
                    if (error != 0)
                    {
                        order.Status = ConditionalOrder.Rejected;
                        order.Reason = Message(error);
                    }
                    else
                    {
                        order.OrderTranId = placed.TranID;
                    }
                }
            }
        }

        /// <summary>Rights of the stock (any client's) with a record or payment day between the two days.</summary>
        public List<object> CorporateActions(string code, DateTime from, DateTime to)
        {
            lock (_lock)
            {
                return _custody.Clients.SelectMany(c => c.Rights)
                    .Where(r => string.Equals(r.StockCode, (code ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
                        && (r.RecordDate >= from && r.RecordDate <= to || r.PayDate >= from && r.PayDate <= to))
                    .GroupBy(r => r.Code).Select(g => g.First()).OrderBy(r => r.RecordDate)
                    .Select(r => (object)new
                    {
                        RightCode = r.Code,
                        Type = r.Kind switch
                        {
                            Right.CashDividend => "Quyền nhận lãi, vốn gốc trái phiếu và cổ tức cổ phiếu bằng tiền",
                            Right.StockDividend => "Quyền nhận cổ tức bằng cổ phiếu, cổ phiếu thưởng",
                            Right.RightsIssue => "Quyền mua cổ phiếu phát hành thêm",
                            _ => "Quyền biểu quyết"
                        },
                        ExRightDate = r.RecordDate.AddDays(r.RecordDate.DayOfWeek == DayOfWeek.Monday ? -3 : -1).ToString("dd/MM/yyyy"),
                        RecordDate = r.RecordDate.ToString("dd/MM/yyyy"),
                        ExerciseDate = r.PayDate.ToString("dd/MM/yyyy"),
                        PurchaseRate = r.Rate
                    }).ToList();
            }
        }
    }
}
