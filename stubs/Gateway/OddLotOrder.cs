// Stand-in for the broker's odd-lot purchase records: a client's request to sell the odd part (under 100 shares) of a
// holding to the broker, waiting until the back office processes it.
using System;

namespace Gateway
{
    public class OddLotOrder
    {
        public long Id { get; set; }
        public Client Client { get; set; }
        public string StockCode { get; set; }
        /// <summary>HOSE, HNX or UPCOM.</summary>
        public string Exchange { get; set; }
        public long Quantity { get; set; }
        /// <summary>Price in VND.</summary>
        public long Price { get; set; }
        public bool Cancelled { get; set; }
        public DateTime PlacedAt { get; set; }

        /// <summary>The order as the odd-lot order list sends it (OddLotStatusInfoTemplate).</summary>
        public object Row()
        {
            return new
            {
                TradingID = Id,
                OrderId = Id.ToString(),
                StockCode,
                Exchange,
                Quantity = Quantity.ToString(),
                Price = Price.ToString(),
                OrderTypeEn = "Sell odd lot",
                OrderTypeVN = "Bán lô lẻ",
                OrderStatusEN = Cancelled ? "CANCELLED" : "INPROCESS",
                OrderStatusVN = Cancelled ? "Đã hủy" : "Chờ xử lý",
                OrderDatetime = PlacedAt.ToString("dd/MM/yyyy HH:mm:ss")
            };
        }
    }
}
