// Stand-in for Prism (not served here): XAML declares Prism.Navigation.Xaml but uses nothing from it.
namespace Prism.Navigation.Xaml
{
    internal static class XamlNamespace
    {
    }
}
