namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of an order placement, change or cancel: ErrorCode 0 on success.
    /// </summary>
    public class OrderInfo
    {
        public int ErrorCode { get; set; }
    }
}
