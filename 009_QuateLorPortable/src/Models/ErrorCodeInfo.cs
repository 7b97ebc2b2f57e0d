namespace QuateLor.Portable.Models
{
    /// <summary>
    /// A trading-gateway error code with its message in Vietnamese and English (cache error_code table 0; account codes, table 1, are kept with them).
    /// </summary>
    public class ErrorCodeInfo
    {
        public long ErrorCode { get; set; }
        public string ErrorDescVN { get; set; }
        public string ErrorDescEN { get; set; }
    }
}
