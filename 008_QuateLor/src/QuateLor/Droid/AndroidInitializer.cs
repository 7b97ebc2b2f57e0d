using QuateLor.Droid.DependencyServices;
using QuateLor.Portable.DependencyServices;
using Prism;
using Prism.Ioc;

namespace QuateLor.Droid
{
    public class AndroidInitializer : IPlatformInitializer
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.Register<ICredentialsService, CredentialsService>();
        }
    }
}
