// Stand-in for the broker's back office, odd lots: the odd part of each holding (quantity modulo 100) can be sold to
// the broker at the day's floor price; a waiting sale holds its shares until it is cancelled. Results are error codes,
// 0 on success.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public partial class Store
    {
        public const int WrongOddQuantity = 2201;
        public const int OddLotClosed = 2202;

        private readonly List<OddLotOrder> _oddLotOrders = new List<OddLotOrder>();
        private long _nextOddLotId = 8000001;

        public void StartOddLots()
        {
            lock (_lock)
            {
                AddTradingErrors(new[]
                {
                    new ErrorEntry { ErrorCode = WrongOddQuantity, ErrorDescVN = "Khối lượng bán vượt quá số chứng khoán lô lẻ còn lại.", ErrorDescEN = "The quantity exceeds the odd-lot shares left." },
                    new ErrorEntry { ErrorCode = OddLotClosed, ErrorDescVN = "Lệnh lô lẻ đã được xử lý hoặc đã hủy.", ErrorDescEN = "The odd-lot order was already processed or cancelled." }
                });
            }
        }

        /// <summary>Shares of the code held by waiting odd-lot sales.</summary>
        private long OddLotHeld(Client client, string code)
        {
            return _oddLotOrders.Where(o => o.Client == client && !o.Cancelled && o.StockCode == code).Sum(o => o.Quantity);
        }

        /// <summary>The client's odd lots: odd quantity, the part held by waiting sales, the broker's price.</summary>
        public List<object> OddLots(Client client)
        {
            lock (_lock)
            {
                return client.Stocks.Where(h => h.Quantity % Lot != 0).Select(h => FindStock(h.StockCode)).Where(s => s != null)
                    .Select(s => (object)new
                    {
                        Stock = s.StockCode,
                        Quantity = (client.Stocks.First(h => h.StockCode == s.StockCode).Quantity % Lot).ToString(),
                        HoldingQuantity = OddLotHeld(client, s.StockCode).ToString(),
                        Price = ((long)(s.Floor * 1000)).ToString(),
                        Exchange = s.Exchange
                    }).ToList();
            }
        }

        public int SellOddLot(Client client, string tradingPassword, string code, long quantity)
        {
            lock (_lock)
            {
                if (tradingPassword != client.TradingPassword)
                {
                    return WrongTradingPassword;
                }
                var stock = FindStock(code);
                var holding = client.Stocks.FirstOrDefault(h => stock != null && h.StockCode == stock.StockCode);
                if (holding == null)
                {
                    return UnknownStock;
                }
                if (quantity <= 0 || quantity > holding.Quantity % Lot - OddLotHeld(client, stock.StockCode))
                {
                    return WrongOddQuantity;
                }
                _oddLotOrders.Add(new OddLotOrder
                {
                    Id = _nextOddLotId++,
                    Client = client,
                    StockCode = stock.StockCode,
                    Exchange = stock.Exchange,
                    Quantity = quantity,
                    Price = (long)(stock.Floor * 1000),
                    PlacedAt = Now
                });
                return 0;
            }
        }

        /// <summary>The client's odd-lot sales placed between the two days, newest first.</summary>
        public List<object> OddLotOrders(Client client, DateTime from, DateTime to)
        {
            lock (_lock)
            {
                return _oddLotOrders.Where(o => o.Client == client && o.PlacedAt.Date >= from && o.PlacedAt.Date <= to)
                    .OrderByDescending(o => o.Id).Select(o => o.Row()).ToList();
            }
        }

        public int CancelOddLot(Client client, long id)
        {
            lock (_lock)
            {
                var order = _oddLotOrders.FirstOrDefault(o => o.Client == client && o.Id == id);
                if (order == null)
                {
                    return UnknownOrder;
                }
                if (order.Cancelled)
                {
                    return OddLotClosed;
                }
                order.Cancelled = true;
                return 0;
            }
        }
    }
}
