namespace QuateLor.Portable.Models.StockGatewayModel.TradingModel
{
    /// <summary>
    /// The client's cash details as the asset page keeps them.
    /// </summary>
    public class ClientBalanceDetails
    {
    }
}
