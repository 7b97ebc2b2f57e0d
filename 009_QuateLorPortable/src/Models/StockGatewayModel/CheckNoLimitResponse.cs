namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the transfer-limit check: NoLimit 1 when the client may transfer without the
    /// daily limit.
    /// </summary>
    public class CheckNoLimitResponse
    {
        public long NoLimit { get; set; }
    }
}
