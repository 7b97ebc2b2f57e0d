namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// A bank branch in a province (transfer branch list); ClearCode identifies it in a transfer.
    /// </summary>
    public class BankBranchInfo
    {
        public string BankCode { get; set; }
        public string CityCode { get; set; }
        public string BranchName { get; set; }
        public string ClearCode { get; set; }
    }
}
