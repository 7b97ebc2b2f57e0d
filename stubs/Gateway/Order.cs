// Stand-in for the broker's order book records: one order a client placed, with its matches.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gateway
{
    public class Order
    {
        public long TranID { get; set; }
        public Client Client { get; set; }
        /// <summary>HOSE, HNX or UPCOM (the stock's exchange).</summary>
        public string Exchange { get; set; }
        public string StockCode { get; set; }
        /// <summary>"B" or "S".</summary>
        public string BuySell { get; set; }
        /// <summary>LO, ATO, ATC, MP, MTL, MOK or MAK.</summary>
        public string PriceType { get; set; }
        /// <summary>CASH, MARGINMORTGAGE or MARPRO.</summary>
        public string ProductType { get; set; }
        public long Quantity { get; set; }
        /// <summary>Limit price in thousands of VND; 0 for the other price types.</summary>
        public decimal Price { get; set; }
        public long ModifyQty { get; set; }
        public string MarginContractNo { get; set; }
        public string PlacedBy { get; set; }
        public bool Cancelled { get; set; }
        public DateTime PlacedAt { get; set; }
        public List<Fill> Fills { get; } = new List<Fill>();

        public long TradedQty => Fills.Sum(f => f.Quantity);

        public long RemainingQty => Cancelled ? 0 : Quantity - TradedQty;

        public bool IsOpen => RemainingQty > 0;

        public bool IsBuy => BuySell == "B";
    }

    /// <summary>One match of an order.</summary>
    public class Fill
    {
        public Order Order { get; set; }
        public long Quantity { get; set; }
        public decimal Price { get; set; }
        public DateTime Time { get; set; }
    }
}
