namespace QuateLor.Portable.Models
{
    /// <summary>
    /// The bank branch the user picks; its clearing code goes with the transfer.
    /// </summary>
    public class BranchInfo
    {
        public string BranchName { get; set; }
        public string BankCode { get; set; }
        public string CityCode { get; set; }
        public string ClearCode { get; set; }
    }
}
