// Stand-in for Syncfusion.SfDataGrid.XForms.GridTextColumn (not served): a column showing text.
namespace Syncfusion.SfDataGrid.XForms
{
    public class GridTextColumn : GridColumn
    {
    }
}
