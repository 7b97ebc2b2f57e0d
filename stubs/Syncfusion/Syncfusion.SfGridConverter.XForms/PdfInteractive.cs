// Stand-in for Syncfusion.Pdf.Interactive (not served): bookmarks and their destinations.
namespace Syncfusion.Pdf.Interactive
{
    public class PdfDestination
    {
        public PdfDestination(PdfPage page)
        {
            Page = page;
        }

        public PdfPage Page { get; }
    }

    public class PdfBookmark
    {
        public PdfBookmark(string title)
        {
            Title = title;
        }

        public string Title { get; }

        public PdfDestination Destination { get; set; }
    }
}
