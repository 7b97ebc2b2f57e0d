// Stand-in for Syncfusion.SfDataGrid.XForms.SfDataGridHelpers (not served): a row's height fitted to its text,
// one RowHeight per line of the tallest cell.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.SfDataGrid.XForms
{
    public static class SfDataGridHelpers
    {
        public static double GetRowHeight(SfDataGrid dataGrid, int rowIndex, List<string> excludedColumns = null)
        {
            var item = dataGrid.GetRecordAtRowIndex(rowIndex);
            var lines = 1;
            foreach (var column in dataGrid.Columns.Where(c => excludedColumns == null || !excludedColumns.Contains(c.MappingName)))
            {
                var text = SfDataGrid.GetCellText(item, column);
                lines = Math.Max(lines, text == null ? 1 : text.Split('\n').Length);
            }
            return dataGrid.RowHeight * lines;
        }
    }
}
