namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of a transfer to the derivatives account: ErrorCode 0 on success.
    /// </summary>
    public class PlaceDerivativeTransferResponse
    {
        public long ErrorCode { get; set; }
    }
}
