// Stand-in for Syncfusion.SfDataGrid.XForms.StackedHeaderRow and StackedColumn (not served): a header line
// over the column headers; each stacked column spans ChildColumns (comma-separated mapping names).
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public class StackedHeaderRow
    {
        public ObservableCollection<StackedColumn> StackedColumns { get; } = new ObservableCollection<StackedColumn>();
    }

    public class StackedColumn
    {
        public string ChildColumns { get; set; }

        public string Text { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public double TextSize { get; set; } = 14;

        public FontAttributes FontAttribute { get; set; }
    }
}
