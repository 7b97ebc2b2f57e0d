namespace QuateLor.Portable.Models
{
    /// <summary>
    /// An account (log-in, password) error code with its message in Vietnamese and English (cache error_code table 1).
    /// </summary>
    public class AccountErrorCodeInfo
    {
        public long ErrorCode { get; set; }
        public string ErrorDescVN { get; set; }
        public string ErrorDescEN { get; set; }
    }
}
