// Stand-in for Prism (not served here): the platform head's registrations, run before the app's own.
using Prism.Ioc;

namespace Prism
{
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }
}
