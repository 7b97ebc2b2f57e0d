// Stand-in for Prism.Plugin.Popups (not served here): popup pages are navigated to by name like other pages
// (the navigation service puts them on Rg.Plugins.Popup's stack); this adds the registration call and clearing.
using System.Threading.Tasks;
using Prism.Ioc;
using Prism.Navigation;

namespace Prism.Plugin.Popups
{
    public static class PopupNavigationExtensions
    {
        /// <summary>Popup navigation is built into the navigation service here; kept for the app's registration call.</summary>
        public static IContainerRegistry RegisterPopupNavigationService(this IContainerRegistry containerRegistry)
        {
            return containerRegistry;
        }
    }
}

namespace Prism.Navigation
{
    public static class PopupNavigationServiceExtensions
    {
        public static Task ClearPopupStackAsync(this INavigationService navigationService, INavigationParameters parameters = null)
        {
            return navigationService is PageNavigationService pages
                ? pages.ClearPopupStackAsync(parameters)
                : Task.CompletedTask;
        }
    }
}
