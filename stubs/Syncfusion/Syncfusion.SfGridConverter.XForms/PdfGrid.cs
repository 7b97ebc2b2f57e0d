// Stand-in for Syncfusion.Pdf.Grid (not served): the cell and row styles a PDF export uses.
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf.Grid
{
    public class PdfGridCellStyle
    {
        public PdfBrush BackgroundBrush { get; set; }

        public PdfPen TextPen { get; set; }

        public PdfFont Font { get; set; }

        public PdfStringFormat StringFormat { get; set; }
    }

    public class PdfGridRowStyle
    {
        public PdfFont Font { get; set; }
    }

    public class PdfGridCell
    {
        public object Value { get; set; }

        public PdfGridCellStyle Style { get; set; } = new PdfGridCellStyle();
    }

    public class PdfGridRow
    {
        public PdfGridRowStyle Style { get; set; } = new PdfGridRowStyle();
    }
}
