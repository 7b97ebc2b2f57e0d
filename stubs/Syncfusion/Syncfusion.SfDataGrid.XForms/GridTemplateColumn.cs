// Stand-in for Syncfusion.SfDataGrid.XForms.GridTemplateColumn (not served): a column whose cells come from CellTemplate.
namespace Syncfusion.SfDataGrid.XForms
{
    public class GridTemplateColumn : GridColumn
    {
    }
}
