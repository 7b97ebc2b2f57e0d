namespace QuateLor.Portable.Models
{
    /// <summary>
    /// The province the user picks to narrow a bank's branches.
    /// </summary>
    public class ProvinceInfo
    {
        public string CityCode { get; set; }
        public string CityName { get; set; }
    }
}
