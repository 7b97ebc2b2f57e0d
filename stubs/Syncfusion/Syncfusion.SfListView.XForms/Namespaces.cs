// Stand-in for namespaces of Syncfusion SfListView for Xamarin.Forms that the app imports but takes nothing from.
namespace Syncfusion.ListView.XForms.Control
{
    internal static class Unused
    {
    }
}

namespace Syncfusion.ListView.XForms.Control.Helpers
{
    internal static class Unused
    {
    }
}

namespace Syncfusion.ListView.XForms.Helpers.UwpHelpers
{
    internal static class Unused
    {
    }
}

namespace Syncfusion.SfListView.XForms
{
    internal static class Unused
    {
    }
}
