using Newtonsoft.Json;
using System;

namespace QuateLor.Portable.Models.Derivatives
{
    /// <summary>
    /// The JSON "Time" field is read into TimeRequest; each entry of Data holds its list under the
    /// "HNXDSAll" key.
    /// </summary>
    public class BasketDSInfo
    {
        [JsonProperty("Time")] public string TimeRequest { get; set; }

        public BasketDS[] Data { get; set; }
    }

    public class BasketDS
    {
        /// <summary>
        /// Mã danh mục cho các sàn lẻ và danh mục Index cho nhóm Index. 
        /// Nếu rỗng  => Toàn bộ danh sách mã những sàn giao dịch truyền vào
        /// </summary>
        [JsonProperty("HNXDSAll")] public string Data { get; set; }
    }
}
