namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// An odd-lot holding as the odd-lot sale page lists it (see OddLotInfoTemplate); Stock is
    /// "Total" on the summary row.
    /// </summary>
    public class OddLotInfo
    {
        public string Stock { get; set; }
        public string Quantity { get; set; }
        public string HoldingQuantity { get; set; }
        public string Price { get; set; }
        public string Exchange { get; set; }
    }
}
