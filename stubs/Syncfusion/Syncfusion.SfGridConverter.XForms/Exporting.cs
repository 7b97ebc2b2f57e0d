// Stand-in for Syncfusion.SfDataGrid.XForms.Exporting (not served): exports a grid's visible columns (header
// text, then each record's cell text) to a spreadsheet or to a text "PDF".
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Grid;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.SfDataGrid.XForms.Exporting
{
    public class DataGridPdfExportOption
    {
        public PdfDocument PdfDocument { get; set; }

        public bool ExportStackedHeaders { get; set; }

        public bool ExportRowHeight { get; set; }

        public bool AutoFitRowHeight { get; set; }

        public bool ExportColumnWidth { get; set; }

        public PdfGridCellStyle HeaderStyle { get; set; }

        public PdfGridCellStyle StackedHeaderStyle { get; set; }

        public PdfGridCellStyle GroupCaptionStyle { get; set; }

        public PdfGridCellStyle RecordStyle { get; set; }
    }

    public class DataGridRowPdfExportingEventArgs : EventArgs
    {
        public PdfGridRow PdfRow { get; internal set; }

        public object Record { get; internal set; }
    }

    public class DataGridCellPdfExportingEventArgs : EventArgs
    {
        public object CellValue { get; set; }

        public string ColumnName { get; internal set; }

        public PdfGridCell PdfGridCell { get; internal set; }
    }

    public class DataGridPdfExportingController
    {
        public event EventHandler<DataGridRowPdfExportingEventArgs> RowExporting;

        public event EventHandler<DataGridCellPdfExportingEventArgs> CellExporting;

        public PdfDocument ExportToPdf(SfDataGrid dataGrid, DataGridPdfExportOption option)
        {
            var document = option?.PdfDocument ?? new PdfDocument();
            if (document.Pages.Count == 0)
            {
                document.Pages.Add();
            }
            foreach (var row in ExportRow.Of(dataGrid))
            {
                var style = row.Item == null ? option?.HeaderStyle : option?.RecordStyle;
                RowExporting?.Invoke(this, new DataGridRowPdfExportingEventArgs { PdfRow = new PdfGridRow { Style = { Font = style?.Font } }, Record = row.Item });
                var cells = new List<string>();
                for (var i = 0; i < row.Cells.Count; i++)
                {
                    var args = new DataGridCellPdfExportingEventArgs
                    {
                        CellValue = row.Cells[i],
                        ColumnName = row.Columns[i].MappingName,
                        PdfGridCell = new PdfGridCell { Value = row.Cells[i], Style = style ?? new PdfGridCellStyle() }
                    };
                    CellExporting?.Invoke(this, args);
                    cells.Add(args.CellValue?.ToString() ?? string.Empty);
                }
                document.Lines.Add(string.Join(" | ", cells));
            }
            return document;
        }
    }

    public class DataGridExcelExportingController
    {
        public ExcelEngine ExportToExcel(SfDataGrid dataGrid)
        {
            var engine = new ExcelEngine();
            var workbook = new Workbook();
            foreach (var row in ExportRow.Of(dataGrid))
            {
                workbook.Worksheets[0].Rows.Add(row.Cells.ToList());
            }
            engine.Excel.Workbooks.Add(workbook);
            return engine;
        }
    }

    internal class ExportRow
    {
        public object Item { get; private set; }

        public List<GridColumn> Columns { get; private set; }

        public List<string> Cells { get; private set; }

        public static IEnumerable<ExportRow> Of(SfDataGrid dataGrid)
        {
            var columns = dataGrid.Columns.Where(c => !c.IsHidden).ToList();
            yield return new ExportRow { Columns = columns, Cells = columns.Select(c => c.HeaderText ?? c.MappingName).ToList() };
            foreach (var item in dataGrid.View.Records)
            {
                yield return new ExportRow { Item = item, Columns = columns, Cells = columns.Select(c => SfDataGrid.GetCellText(item, c)).ToList() };
            }
        }
    }
}

namespace Syncfusion.SfGridConverter.XForms
{
    internal static class Unused
    {
    }
}
