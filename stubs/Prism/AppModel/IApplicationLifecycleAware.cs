// Stand-in for Prism (not served here): view models of the pages on screen hear the app sleep and resume.
namespace Prism.AppModel
{
    public interface IApplicationLifecycleAware
    {
        void OnResume();

        void OnSleep();
    }
}
