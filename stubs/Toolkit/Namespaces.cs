// Stand-in for namespaces that the app imports but takes nothing from (not served): Xamarin.CommunityToolkit's
// helpers, markup, object model and views, IntelliAbb's tab bar, Realm, Xamarin.Toolkit.Effects and
// Syncfusion.SfProgressBar.XForms.
namespace Xamarin.CommunityToolkit.Helpers
{
    internal static class Unused
    {
    }
}

namespace Xamarin.CommunityToolkit.Markup
{
    internal static class Unused
    {
    }
}

namespace Xamarin.CommunityToolkit.ObjectModel
{
    internal static class Unused
    {
    }
}

namespace Xamarin.CommunityToolkit.UI.Views.Options
{
    internal static class Unused
    {
    }
}

namespace Xamarin.CommunityToolkit.UI.Views
{
    internal static class Unused
    {
    }
}

namespace IntelliAbb.Xamarin.Controls.Tabbar
{
    internal static class Unused
    {
    }
}


namespace Xamarin.Toolkit.Effects
{
    internal static class Unused
    {
    }
}

namespace Syncfusion.SfProgressBar.XForms
{
    internal static class Unused
    {
    }
}
