// Stand-in for Prism (not served here): the navigation mode that going back (by the service or the platform) adds.
namespace Prism.Navigation
{
    public static class NavigationParametersExtensions
    {
        internal const string NavigationModeKey = "__NavigationMode";

        public static NavigationMode GetNavigationMode(this INavigationParameters parameters)
        {
            return parameters.ContainsKey(NavigationModeKey) ? parameters.GetValue<NavigationMode>(NavigationModeKey) : NavigationMode.New;
        }
    }
}
