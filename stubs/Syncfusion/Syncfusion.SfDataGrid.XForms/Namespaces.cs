// Stand-in for namespaces of Syncfusion SfDataGrid for Xamarin.Forms that the app imports but takes nothing from.
namespace Syncfusion.SfDataGrid.XForms.DataPager
{
    internal static class Unused
    {
    }
}

namespace Syncfusion.SfDataGrid.XForms.Renderers
{
    internal static class Unused
    {
    }
}

namespace Syncfusion.SfDataGrid.XForms.RowsGenerator
{
    internal static class Unused
    {
    }
}
