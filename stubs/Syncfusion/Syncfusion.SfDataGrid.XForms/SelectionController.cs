// Stand-in for Syncfusion SfDataGrid's selection controller (not served): reaches back to its grid.
namespace Syncfusion.SfDataGrid.XForms
{
    public class SelectionController
    {
        public SelectionController(SfDataGrid dataGrid)
        {
            DataGrid = dataGrid;
        }

        public SfDataGrid DataGrid { get; }
    }
}
