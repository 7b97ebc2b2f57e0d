using Syncfusion.SfDataGrid.XForms;

namespace QuateLor.Portable.ViewModels.Info
{
    /// <summary>
    /// The view model the grid board's template selector reads: the board's grid, whose current
    /// column picks a cell's template.
    /// </summary>
    public class WatchlistViewModel
    {
        public SfDataGrid DataGrid { get; set; }
    }
}
