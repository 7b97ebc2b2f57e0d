using Xamarin.Forms;

namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// One of today's orders as the order book lists it (mapped from OrderDetailModel), with
    /// order type and status in both languages and the text colour of its side.
    /// </summary>
    public class OrderDetail
    {
        public string TranID { get; set; }
        public string OrderID { get; set; }
        public string ClientCode { get; set; }
        public string TradingAccount { get; set; }
        public string StockCode { get; set; }
        public string Exchange { get; set; }
        public string BuySellIndicator { get; set; }
        public string ProductType { get; set; }
        public string OrderType_VN { get; set; }
        public string OrderType_EN { get; set; }
        public string OrderStatus_VN { get; set; }
        public string OrderStatus_EN { get; set; }
        public string PriceType { get; set; }
        public string Price { get; set; }
        public string Quantity { get; set; }
        public string TradedQty { get; set; }
        public string ModifyQty { get; set; }
        public string RemainingQty { get; set; }
        public string OrderDatetime { get; set; }
        public string LastTradedTime { get; set; }
        public string ExchangeOrderNo { get; set; }
        public string MarketSegment { get; set; }
        public string OrderSession { get; set; }
        public string MarginContractNo { get; set; }
        public string ErrorCode { get; set; }
        public Color TextColor { get; set; }
    }
}
