namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// A province or city where a bank has branches (transfer province list).
    /// </summary>
    public class ProvinceInfo
    {
        public string CityCode { get; set; }
        public string CityName { get; set; }
    }
}
