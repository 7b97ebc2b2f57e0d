namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of a margin debt payment reply.
    /// </summary>
    public class PayMarginResponse
    {
    }
}
