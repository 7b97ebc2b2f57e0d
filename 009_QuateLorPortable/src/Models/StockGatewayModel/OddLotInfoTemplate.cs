namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// A stock the client holds an odd lot of (odd-lot list): the odd quantity that can be sold,
    /// the holding, the sell price and the exchange, as numeric text.
    /// </summary>
    public class OddLotInfoTemplate
    {
        public string Stock { get; set; }
        public string Quantity { get; set; }
        public string HoldingQuantity { get; set; }
        public string Price { get; set; }
        public string Exchange { get; set; }
    }
}
