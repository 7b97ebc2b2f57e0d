// Stand-in for Syncfusion SfBadgeView for Xamarin.Forms (not served): the app's XAML declares its namespace
// (MenuView.xaml) but uses no badge type, so the assembly only holds the namespace.
namespace Syncfusion.XForms.BadgeView
{
    internal static class Unused
    {
    }
}
