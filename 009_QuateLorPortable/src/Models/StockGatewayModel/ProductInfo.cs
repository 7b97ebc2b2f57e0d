namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// One of the client's product registrations (open/permission): the product name (e.g.
    /// "EzMargin") and its status, "1" when registered.
    /// </summary>
    public class ProductInfo
    {
        public string product { get; set; }
        public string status { get; set; }
    }
}
