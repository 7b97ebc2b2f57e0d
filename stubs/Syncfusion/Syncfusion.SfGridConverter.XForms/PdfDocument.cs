// Stand-in for Syncfusion.Pdf's document (not served): a "PDF" of plain text. Exported lines are kept in order;
// Save writes them as UTF-8 text, followed by the bottom template's text ("Page {0} of {1}" filled in).
using System.Collections.Generic;
using System.IO;
using System.Text;
using Syncfusion.Drawing;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Interactive;

namespace Syncfusion.Pdf
{
    public enum PdfPageOrientation
    {
        Portrait,
        Landscape
    }

    public class PdfPageSettings
    {
        public PdfPageOrientation Orientation { get; set; }
    }

    public class PdfPage
    {
        private readonly PdfDocument _document;

        internal PdfPage(PdfDocument document)
        {
            _document = document;
        }

        public SizeF GetClientSize()
        {
            return _document.PageSettings.Orientation == PdfPageOrientation.Landscape ? new SizeF(762, 515) : new SizeF(515, 762);
        }
    }

    public class PdfPageCollection : List<PdfPage>
    {
        private readonly PdfDocument _document;

        internal PdfPageCollection(PdfDocument document)
        {
            _document = document;
        }

        public new PdfPage Add()
        {
            var page = new PdfPage(_document);
            base.Add(page);
            return page;
        }
    }

    public class PdfBookmarkCollection : List<PdfBookmark>
    {
        public new PdfBookmark Add(string title)
        {
            var bookmark = new PdfBookmark(title);
            base.Add(bookmark);
            return bookmark;
        }
    }

    public class PdfDocumentTemplate
    {
        public PdfPageTemplateElement Bottom { get; set; }
    }

    public class PdfPageTemplateElement
    {
        public PdfPageTemplateElement(RectangleF bounds)
        {
            Bounds = bounds;
        }

        public RectangleF Bounds { get; set; }

        public PdfGraphics Graphics { get; } = new PdfGraphics();
    }

    public class PdfPageNumberField
    {
        public PdfPageNumberField(PdfFont font, PdfBrush brush)
        {
        }
    }

    public class PdfPageCountField
    {
        public PdfPageCountField(PdfFont font, PdfBrush brush)
        {
        }
    }

    public class PdfCompositeField
    {
        private readonly string _text;

        public PdfCompositeField(PdfFont font, PdfBrush brush, string text, params object[] fields)
        {
            _text = text;
        }

        public RectangleF Bounds { get; set; }

        public void Draw(PdfGraphics graphics, PointF location)
        {
            graphics.Texts.Add(_text);
        }
    }

    public class PdfDocument
    {
        public PdfDocument()
        {
            Pages = new PdfPageCollection(this);
        }

        public PdfPageSettings PageSettings { get; } = new PdfPageSettings();

        public PdfPageCollection Pages { get; }

        public PdfBookmarkCollection Bookmarks { get; } = new PdfBookmarkCollection();

        public PdfDocumentTemplate Template { get; } = new PdfDocumentTemplate();

        /// <summary>The text lines of the document, in order.</summary>
        public List<string> Lines { get; } = new List<string>();

        public void Save(Stream stream)
        {
            var text = new StringBuilder();
            foreach (var line in Lines)
            {
                text.Append(line).Append('\n');
            }
            foreach (var footer in Template.Bottom?.Graphics.Texts ?? new List<string>())
            {
                text.Append(string.Format(footer, Pages.Count, Pages.Count)).Append('\n');
            }
            var bytes = new UTF8Encoding(false).GetBytes(text.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Close(bool completely)
        {
        }
    }
}
