// Stand-in for the broker's EzStoploss records: a client's conditional order, sent to the exchange as a normal order
// once the market price reaches its activation price.
using System;

namespace Gateway
{
    public class ConditionalOrder
    {
        public const int Waiting = 0;
        public const int Activated = 1;
        public const int Rejected = 2;
        public const int Cancelled = 3;
        public const int Expired = 4;

        private static readonly string[] NamesVI = { "Chờ kích hoạt", "Đã kích hoạt", "Bị từ chối", "Đã hủy", "Hết hiệu lực" };
        private static readonly string[] NamesEN = { "Waiting", "Activated", "Rejected", "Cancelled", "Expired" };

        public long Id { get; set; }
        public Client Client { get; set; }
        public string StockCode { get; set; }
        /// <summary>"B" or "S".</summary>
        public string BuySell { get; set; }
        public long Quantity { get; set; }
        /// <summary>Order price in VND; 0 for a market order.</summary>
        public long Price { get; set; }
        /// <summary>Activation price in VND.</summary>
        public long ActivePrice { get; set; }
        /// <summary>1: fires when the price rises to ActivePrice or above; 0: when it falls to it or below.</summary>
        public int Greater { get; set; }
        /// <summary>CASH, MARGINMORTGAGE or MARPRO.</summary>
        public string ProductType { get; set; }
        public string ContractNo { get; set; }
        /// <summary>Last day the order may fire.</summary>
        public DateTime ExpiryDate { get; set; }
        public int Status { get; set; }
        public string Reason { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime? SentAt { get; set; }
        /// <summary>The normal order it became.</summary>
        public long OrderTranId { get; set; }

        /// <summary>A waiting order past its last day has expired.</summary>
        public int CurrentStatus(DateTime today)
        {
            return Status == Waiting && ExpiryDate < today ? Expired : Status;
        }

        /// <summary>The history row as the app reads it (HistoryStoplossModel).</summary>
        public object Row(DateTime today)
        {
            var status = CurrentStatus(today);
            return new
            {
                TRANID = Id,
                Symbol = StockCode,
                OrderType = BuySell,
                Quantity,
                Price,
                ActivePrice,
                Greater,
                StatusName = NamesVI[status],
                StatusNameEN = NamesEN[status],
                Reason = Reason ?? "",
                OrderTime = CreatedAt.ToString("dd/MM/yyyy HH:mm:ss"),
                SENDORDERTIME = SentAt?.ToString("dd/MM/yyyy HH:mm:ss") ?? "",
                ACONTRACTNO = ContractNo ?? ""
            };
        }
    }
}
