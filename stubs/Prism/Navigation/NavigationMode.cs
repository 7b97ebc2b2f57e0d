// Stand-in for Prism (not served here): how the page was reached or left.
namespace Prism.Navigation
{
    public enum NavigationMode
    {
        Back,
        New
    }
}
