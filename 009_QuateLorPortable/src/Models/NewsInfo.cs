using Xamarin.Forms;

namespace QuateLor.Portable.Models
{
    /// <summary>
    /// A news item or research report from the news service. ClickDownload "1" means URL is a
    /// file to download and open; otherwise the item opens in the news detail page.
    /// </summary>
    public class NewsInfo
    {
        public string Title { get; set; }
        public string DatePub { get; set; }
        public string Source { get; set; }
        public string StockCode { get; set; }
        public string URL { get; set; }
        public string ClickDownload { get; set; }
        public string PicURL { get; set; }
        public string Column1 { get; set; }
        public string MFolder { get; set; }

        /// <summary>
        /// The picture shown with a report (PicURL, or the app logo); set by the page.
        /// </summary>
        public ImageSource ImgNews { get; set; }
    }
}
