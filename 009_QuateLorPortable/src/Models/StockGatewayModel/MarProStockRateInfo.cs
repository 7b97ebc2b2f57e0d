namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the margin-product rate reply for one stock.
    /// </summary>
    public class MarProStockRateInfo
    {
    }
}
