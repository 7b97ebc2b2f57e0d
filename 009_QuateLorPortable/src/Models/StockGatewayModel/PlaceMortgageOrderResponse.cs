namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of a mortgage (pledge) order: ErrorCode 0 on success.
    /// </summary>
    public class PlaceMortgageOrderResponse
    {
        public int ErrorCode { get; set; }
    }
}
