// Stand-in for the news service's articles and attached documents.
namespace Gateway
{
    public class NewsItem
    {
        public long ID { get; set; }
        /// <summary>The news folder (category and language), e.g. 86 company news (VI), 506 (EN).</summary>
        public string MFolder { get; set; }
        public string StockCode { get; set; }
        public string Title { get; set; }
        public string Summary { get; set; }
        public int HoursAgo { get; set; }
        /// <summary>"1": the item is a document the app downloads from URL.</summary>
        public string ClickDownload { get; set; }
        public string File { get; set; }
    }
}
