namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// A margin contract's renewal (extension) terms, from the margin extend list.
    /// </summary>
    public class MarginContractRenewInfo
    {
    }
}
