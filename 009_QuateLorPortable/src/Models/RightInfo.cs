namespace QuateLor.Portable.Models
{
    /// <summary>
    /// One kind of corporate right: its code and its description in Vietnamese and English.
    /// </summary>
    public class RightInfo
    {
        public string Code { get; set; }
        public string VnInfo { get; set; }
        public string EnInfo { get; set; }
    }
}
