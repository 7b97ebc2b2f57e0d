// Stand-in for Prism (not served here): the container as both registry and provider.
namespace Prism.Ioc
{
    public interface IContainerExtension : IContainerRegistry, IContainerProvider
    {
    }
}
