/*
 * Exports an SfDataGrid either to a landscape PDF or to an Excel workbook, writes the result into
 * a MemoryStream and passes it with the given name to the platform IHandleFile service. The PDF
 * path uses one embedded TrueType font for its cell styles and adds a "Page X of Y" footer. Its
 * row and cell exporting handlers also swap fonts for that font, reading from the static
 * fontStream field. Any exception in either export goes to CrashesHelper and is not rethrown, so
 * callers get no failure signal.
 */
using System;
using System.IO;
using System.Reflection;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers.Appcenter;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Grid;
using Syncfusion.Pdf.Interactive;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfDataGrid.XForms.Exporting;
using Syncfusion.SfTabView.XForms;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    public class ExportFileHelper
    {
        /// <summary>
        /// Opened once when the type is first used; the row and cell handlers build a new font from
        /// this same stream on every exporting event.
        /// </summary>
        private static Stream fontStream  = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuateLor.Portable.Resources.Fonts.times.ttf");
        public static void ExportToPdf(string namefile, SfDataGrid data, float numberwidth)
        {
            try
            {
                var pdfExport = new DataGridPdfExportingController();
                var stream = new MemoryStream();
                var options = new DataGridPdfExportOption();
                var pdf = new Syncfusion.Pdf.PdfDocument();
                // Set before the first page is added so that page takes landscape size; AddFooter
                // measures that page's width.
                pdf.PageSettings.Orientation = PdfPageOrientation.Landscape;
                // This local stream hides the static field inside this method; the header, stacked
                // header, caption and record fonts below are all built from it.
                Stream fontStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("QuateLor.Portable.Resources.Fonts.times.ttf");

                // A page must exist before AddFooter runs, because AddFooter reads the client
                // width of Pages[0].
                var page1 = pdf.Pages.Add();
                // Hands the prepared document, with its orientation, first page and bookmark, to
                // the exporter.
                options.PdfDocument = pdf;
                pdf.Bookmarks.Add("Page 1").Destination = new PdfDestination(page1);
                options.ExportStackedHeaders = true;
                options.ExportRowHeight = true;
                options.AutoFitRowHeight = true;
                options.ExportColumnWidth = true;

                // Column headers and stacked headers share the same look: light gray background,
                // black text, 10-point font, centered, with one unit of spacing between
                // characters.
                options.HeaderStyle = new PdfGridCellStyle()
                {
                    BackgroundBrush                         = Syncfusion.Pdf.Graphics.PdfBrushes.LightGray,
                    TextPen                                  = Syncfusion.Pdf.Graphics.PdfPens.Black,
                    Font                                    = new Syncfusion.Pdf.Graphics.PdfTrueTypeFont(fontStream, 10),
                    StringFormat                            = new Syncfusion.Pdf.Graphics.PdfStringFormat
                                                              {
                                                                  Alignment          = Syncfusion.Pdf.Graphics.PdfTextAlignment.Center,
                                                                  CharacterSpacing   = 1f
                                                              }
                };

                options.StackedHeaderStyle = new PdfGridCellStyle()
                {
                    BackgroundBrush                           = Syncfusion.Pdf.Graphics.PdfBrushes.LightGray,
                    TextPen                                   = Syncfusion.Pdf.Graphics.PdfPens.Black,
                    Font                                      = new Syncfusion.Pdf.Graphics.PdfTrueTypeFont(fontStream, 10),
                    StringFormat                              = new Syncfusion.Pdf.Graphics.PdfStringFormat
                                                                {
                                                                    Alignment           = Syncfusion.Pdf.Graphics.PdfTextAlignment.Center,
                                                                    CharacterSpacing    = 1f
                                                                }
                };

                // Group captions and data records use a larger 15-point font; only captions are
                // centered.
                options.GroupCaptionStyle = new PdfGridCellStyle()
                {
                    Font                                      = new Syncfusion.Pdf.Graphics.PdfTrueTypeFont(fontStream, 15f),
                    StringFormat                              = new Syncfusion.Pdf.Graphics.PdfStringFormat
                                                                {
                                                                    Alignment           = Syncfusion.Pdf.Graphics.PdfTextAlignment.Center,
                                                                    CharacterSpacing    = 1f
                                                                }
                };
                options.RecordStyle = new PdfGridCellStyle()
                {
                    Font                                      = new Syncfusion.Pdf.Graphics.PdfTrueTypeFont(fontStream, 15)
                };
                
                // A bottom template is drawn on every page, so each page shows its own number and
                // the total count.
                pdf.Template.Bottom                       = AddFooter(pdf);

                // Subscribed before ExportToPdf so the handlers run for each row and cell as the
                // grid is exported.
                pdfExport.CellExporting                   += PdfExport_CellExporting;
                pdfExport.RowExporting                    += PdfExport_RowExporting;

                var document                              = pdfExport.ExportToPdf(data, options);
                document.Save(stream);
                // The document is closed only after its bytes are saved, so the MemoryStream still
                // holds the whole PDF.
                document.Close(true);
                // DependencyService resolves the platform's IHandleFile implementation, which
                // receives the file name and the filled stream.
                DependencyService.Get<IHandleFile>().Save(namefile, stream);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }

        }


        public static void ExportToExcel(string namefile, SfDataGrid data)
        {
            try
            {
                var excelExport = new DataGridExcelExportingController();
                var stream      = new MemoryStream();
                // The exporter builds a whole Excel engine from the grid; the code below works
                // only on its first workbook and first worksheet.
                var engine      = excelExport.ExportToExcel(data);
                var workbook    = engine.Excel.Workbooks[0];
                // Rows in the used range are autofitted first; text wrapping is then turned on for
                // the worksheet's Range.
                workbook.Worksheets[0].UsedRange.AutofitRows();
                workbook.Worksheets[0].Range.WrapText = true;
                workbook.SaveAs(stream);
                workbook.Close();
                // The workbook is saved and closed and the engine disposed before the stream is
                // handed on.
                engine.Dispose();
                DependencyService.Get<IHandleFile>().Save(namefile, stream);
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Replaces each row's font with one built from the embedded font stream, keeping the
        /// original size and style. Rows without a font are left as they are, and any exception is
        /// caught so the export goes on with the next row.
        /// </summary>
        static void PdfExport_RowExporting(object sender, DataGridRowPdfExportingEventArgs e)
        {
            try
            {
                var font = e.PdfRow.Style.Font;
                if (font != null)
                {
                    var standardFont          = new Syncfusion.Pdf.Graphics.PdfTrueTypeFont(fontStream, font.Size, font.Style);
                    e.PdfRow.Style.Font       = standardFont;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same font swap as the row handler, but done per cell and only for cells whose value is
        /// not null.
        /// </summary>
        static void PdfExport_CellExporting(object sender, DataGridCellPdfExportingEventArgs e)
        {
            try
            {
                if (e.CellValue != null)
                {
                    var font                  = e.PdfGridCell.Style.Font;
                    if (font != null)
                    {
                        var standardFont      = new Syncfusion.Pdf.Graphics.PdfTrueTypeFont(fontStream, font.Size, font.Style);
                        e.PdfGridCell.Style.Font = standardFont;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a footer band 50 units high and as wide as the first page's client area. A
        /// composite field fills "Page {0} of {1}" with the current page number and the total page
        /// count, so the third of five pages reads "Page 3 of 5". The field is drawn at a fixed
        /// point inside the band.
        /// </summary>
        private static PdfPageTemplateElement AddFooter(Syncfusion.Pdf.PdfDocument document)
        {

            var footerTemplate           = new PdfPageTemplateElement(new Syncfusion.Drawing.RectangleF(0, 0, document.Pages[0].GetClientSize().Width, 50));
            var font                     = new Syncfusion.Pdf.Graphics.PdfStandardFont(Syncfusion.Pdf.Graphics.PdfFontFamily.Helvetica, 15);
            // A solid black brush, built from the A, R, G and B channels of the black drawing
            // colour.
            var brush                    = new Syncfusion.Pdf.Graphics.PdfSolidBrush(new Syncfusion.Pdf.Graphics.PdfColor { R = Syncfusion.Drawing.Color.Black.R, G = Syncfusion.Drawing.Color.Black.G, B = Syncfusion.Drawing.Color.Black.B, A = Syncfusion.Drawing.Color.Black.A});
            var pageNumber               = new PdfPageNumberField (font, brush);
            var count                    = new PdfPageCountField (font, brush);
            var compositeField           = new PdfCompositeField(font, brush, "Page {0} of {1}", pageNumber, count);
            compositeField.Bounds        = footerTemplate.Bounds;
            compositeField.Draw(footerTemplate.Graphics, new Syncfusion.Drawing.PointF(670, 30));


            return footerTemplate;
        }
    }
}
