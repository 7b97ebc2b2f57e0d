// Stand-in for Syncfusion.XlsIO (not served): a workbook of worksheets holding rows of cell text; SaveAs writes
// the first worksheet as CSV.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Syncfusion.XlsIO
{
    public interface IRange
    {
        bool WrapText { get; set; }

        void AutofitRows();
    }

    public interface IWorksheet
    {
        List<List<string>> Rows { get; }

        IRange UsedRange { get; }

        IRange Range { get; }
    }

    public interface IWorkbook
    {
        IList<IWorksheet> Worksheets { get; }

        void SaveAs(Stream stream);

        void Close();
    }

    public interface IApplication
    {
        IList<IWorkbook> Workbooks { get; }
    }

    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new Implementation.Application();

        public void Dispose()
        {
        }
    }
}

namespace Syncfusion.XlsIO.Implementation
{
    internal class Application : IApplication
    {
        public IList<IWorkbook> Workbooks { get; } = new List<IWorkbook>();
    }

    internal class Range : IRange
    {
        public bool WrapText { get; set; }

        public void AutofitRows()
        {
        }
    }

    internal class Worksheet : IWorksheet
    {
        public List<List<string>> Rows { get; } = new List<List<string>>();

        public IRange UsedRange { get; } = new Range();

        public IRange Range { get; } = new Range();
    }

    internal class Workbook : IWorkbook
    {
        public IList<IWorksheet> Worksheets { get; } = new List<IWorksheet> { new Worksheet() };

        public void SaveAs(Stream stream)
        {
            var csv = new StringBuilder();
            foreach (var row in Worksheets[0].Rows)
            {
                csv.Append(string.Join(",", row.Select(Quote))).Append("\r\n");
            }
            var bytes = new UTF8Encoding(false).GetBytes(csv.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        public void Close()
        {
        }

        private static string Quote(string cell)
        {
            cell = cell ?? string.Empty;
            return cell.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? cell : "\"" + cell.Replace("\"", "\"\"") + "\"";
        }
    }
}
