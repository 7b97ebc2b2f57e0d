namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of an odd-lot order placement or cancel: ErrorCode 0 on success.
    /// </summary>
    public class OddLotOrderInfoTemplate
    {
        public long ErrorCode { get; set; }
    }
}
