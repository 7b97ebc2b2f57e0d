namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of a margin debt payment reply: ErrorCode 0 on success, else the gateway error code.
    /// </summary>
    public class PayMarginResponse
    {
        public int ErrorCode { get; set; }
        public string Message { get; set; }
    }
}
