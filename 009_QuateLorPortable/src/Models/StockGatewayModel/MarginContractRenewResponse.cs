namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of a margin contract renewal: ERRORCODE 0 on success.
    /// </summary>
    public class MarginContractRenewResponse
    {
        public int ERRORCODE { get; set; }
    }
}
