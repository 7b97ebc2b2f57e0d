// Stand-in for Syncfusion.SfDataGrid.XForms.GridGroupSummaryRow (not served): the caption shown over each
// group; "{Name}" in Title is replaced by the summary column of that name.
using System.Collections.ObjectModel;

namespace Syncfusion.SfDataGrid.XForms
{
    public class GridGroupSummaryRow
    {
        public bool ShowSummaryInRow { get; set; }

        public string Title { get; set; }

        public ObservableCollection<GridSummaryColumn> SummaryColumns { get; } = new ObservableCollection<GridSummaryColumn>();
    }
}
