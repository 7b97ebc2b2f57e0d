namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// A bank that can receive transfers (transfer bank list).
    /// </summary>
    public class BankInfo
    {
        public string BankCode { get; set; }
        public string BankName { get; set; }
    }
}
