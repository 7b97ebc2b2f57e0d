namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of a limit-change cancel: ErrorCode 0 on success, else the gateway error code.
    /// </summary>
    public class CancelLimitChageInfo
    {
        public double ErrorCode { get; set; }
    }
}
