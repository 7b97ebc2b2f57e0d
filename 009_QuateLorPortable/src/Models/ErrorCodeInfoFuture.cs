namespace QuateLor.Portable.Models
{
    /// <summary>
    /// A derivatives-gateway error code with its message in Vietnamese and English (cache error_code table 2).
    /// </summary>
    public class ErrorCodeInfoFuture
    {
        public long ErrorCode { get; set; }
        public string ErrorDescVN { get; set; }
        public string ErrorDescEN { get; set; }
    }
}
