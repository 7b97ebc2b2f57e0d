namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// A stock's margin lending rate (margin rate reply).
    /// </summary>
    public class MarginRate
    {
        public double MARate { get; set; }
    }
}
