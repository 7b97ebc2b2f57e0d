// Stand-in for Syncfusion.Pdf.Graphics (not served): fonts, brushes, pens and string formats are kept as plain
// values; the text PDF stand-in does not draw with them.
using System.IO;
using Syncfusion.Drawing;

namespace Syncfusion.Pdf.Graphics
{
    public enum PdfFontFamily
    {
        Helvetica,
        Courier,
        TimesRoman
    }

    public enum PdfFontStyle
    {
        Regular,
        Bold,
        Italic
    }

    public enum PdfTextAlignment
    {
        Left,
        Center,
        Right,
        Justify
    }

    public abstract class PdfFont
    {
        protected PdfFont(float size, PdfFontStyle style)
        {
            Size = size;
            Style = style;
        }

        public float Size { get; }

        public PdfFontStyle Style { get; }
    }

    public class PdfTrueTypeFont : PdfFont
    {
        public PdfTrueTypeFont(Stream fontStream, float size, PdfFontStyle style = PdfFontStyle.Regular)
            : base(size, style)
        {
        }
    }

    public class PdfStandardFont : PdfFont
    {
        public PdfStandardFont(PdfFontFamily family, float size, PdfFontStyle style = PdfFontStyle.Regular)
            : base(size, style)
        {
            FontFamily = family;
        }

        public PdfFontFamily FontFamily { get; }
    }

    public struct PdfColor
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }
    }

    public class PdfBrush
    {
    }

    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(PdfColor color)
        {
            Color = color;
        }

        public PdfColor Color { get; }
    }

    public static class PdfBrushes
    {
        public static PdfBrush LightGray { get; } = new PdfSolidBrush(new PdfColor { A = 255, R = 211, G = 211, B = 211 });
    }

    public class PdfPen
    {
    }

    public static class PdfPens
    {
        public static PdfPen Black { get; } = new PdfPen();
    }

    public class PdfStringFormat
    {
        public PdfTextAlignment Alignment { get; set; }

        public float CharacterSpacing { get; set; }
    }

    /// <summary>Collects the text drawn on it, in order.</summary>
    public class PdfGraphics
    {
        internal System.Collections.Generic.List<string> Texts { get; } = new System.Collections.Generic.List<string>();
    }
}
