// Stand-in for Prism (not served here): called once, with the parameters, when a page is created by navigation.
namespace Prism.Navigation
{
    public interface IInitialize
    {
        void Initialize(INavigationParameters parameters);
    }
}
