namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// An odd-lot sell order as the odd-lot history lists it (mapped from
    /// OddLotStatusInfoTemplate); TranID identifies it for a cancel.
    /// </summary>
    public class OddLotOrderInfo
    {
        public string TranID { get; set; }
        public string OrderID { get; set; }
        public string Scrip { get; set; }
        public string Exchange { get; set; }
        public string Quantity { get; set; }
        public string Price { get; set; }
        public string OrderTypeEN { get; set; }
        public string OrderTypeVI { get; set; }
        public string OrderStatus { get; set; }
        public string OrderStatusVN { get; set; }
        public string RequestTime { get; set; }
        public string OrderPlacedBy { get; set; }
    }
}
