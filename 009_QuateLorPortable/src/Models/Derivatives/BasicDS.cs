using Newtonsoft.Json;

namespace QuateLor.Portable.Models.Derivatives
{
    /// <summary>
    /// Short JSON names are mapped to readable properties; prices stay as strings and are parsed by
    /// the caller.
    /// </summary>
    public class BasicDS
    {
        [JsonProperty("Sy")] public string Symbol { get; set; }

        /// <summary>
        /// Mã sàn giao dịch. Hỗ trợ nhiều giá trị, được cách nhau bởi dấu “,”. 
        /// Nếu không giảm bớt thời gian xử lý, nên truyền tham số HnxDS để bỏ qua([“HoSE”, “HNX”])
        /// </summary>
        [JsonProperty("Ex")] public string Exchange { get; set; }

        /// <summary>
        /// Giá đóng cửa hoặc giá tham chiếu
        /// </summary>
        [JsonProperty("Re")] public string RefPrice { get; set; }

        /// <summary>
        /// Giá trần
        /// </summary>
        [JsonProperty("Ce")] public string CeilPrice { get; set; }

        /// <summary>
        /// Giá sàn
        /// </summary>
        [JsonProperty("Fl")] public string FloorPrice { get; set; }
    }
}
