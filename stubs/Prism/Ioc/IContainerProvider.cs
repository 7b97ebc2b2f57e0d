// Stand-in for Prism (not served here): resolves registered services, with constructor injection.
using System;

namespace Prism.Ioc
{
    public interface IContainerProvider
    {
        object Resolve(Type type);
    }
}
