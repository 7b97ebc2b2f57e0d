// Stand-in for Prism (not served here): the current navigation path, e.g. "/MainPage/NavigationPage/MainContentPage/CategoryPopup".
using Prism.Common;

namespace Prism.Navigation
{
    public static class NavigationServiceExtensions
    {
        public static string GetNavigationUriPath(this INavigationService navigationService)
        {
            return PageUtilities.GetUriPath();
        }
    }
}
