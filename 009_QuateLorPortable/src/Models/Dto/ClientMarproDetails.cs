namespace QuateLor.Portable.Models.Dto
{
    /// <summary>
    /// The client's margin-product (MarPro) account summary, first table of the MarPro detail reply:
    /// the limit, the debt, the asset value, the purchasing power (VND) and the margin ratio (%).
    /// </summary>
    public class ClientMarproDetails
    {
        public long Quota { get; set; }
        public long Debt { get; set; }
        public long AssetValue { get; set; }
        public long PurchasingPower { get; set; }
        public double MarginRatio { get; set; }
    }
}
