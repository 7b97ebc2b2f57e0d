// Stand-in for Syncfusion.SfDataGrid.XForms.Columns (not served): the grid's column collection.
using System.Collections.ObjectModel;

namespace Syncfusion.SfDataGrid.XForms
{
    public class Columns : ObservableCollection<GridColumn>
    {
    }
}
