// Stand-in for Prism (not served here): navigation by page name. "/A/B" replaces the app's main page,
// "A" goes on from the page the service belongs to; "A?x=1" adds x to the parameters.
using System.Threading.Tasks;

namespace Prism.Navigation
{
    public interface INavigationService
    {
        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true);

        Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null);
    }
}
