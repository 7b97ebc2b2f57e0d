namespace QuateLor.Portable.Models
{
    /// <summary>
    /// The bank the user picks for a transfer or a beneficiary.
    /// </summary>
    public class BankInfo
    {
        public string BankCode { get; set; }
        public string BankName { get; set; }
    }
}
