namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// An odd-lot sell order with its status (odd-lot order list). Order type and status come in
    /// both languages; OrderStatusEN "INPROCESS" (Vietnamese "Chờ xử lý") can still be cancelled.
    /// </summary>
    public class OddLotStatusInfoTemplate
    {
        public long TradingID { get; set; }
        public string OrderId { get; set; }
        public string StockCode { get; set; }
        public string Exchange { get; set; }
        public string Quantity { get; set; }
        public string Price { get; set; }
        public string OrderTypeEn { get; set; }
        public string OrderTypeVN { get; set; }
        public string OrderStatusEN { get; set; }
        public string OrderStatusVN { get; set; }
        public string OrderDatetime { get; set; }
    }
}
