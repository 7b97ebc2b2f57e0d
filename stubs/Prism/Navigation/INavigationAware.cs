// Stand-in for Prism (not served here): the usual navigation callbacks of a view model.
namespace Prism.Navigation
{
    public interface INavigationAware : INavigatedAware
    {
    }
}
