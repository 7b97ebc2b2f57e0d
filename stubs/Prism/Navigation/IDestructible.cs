// Stand-in for Prism (not served here): called when navigation removes a page for good.
namespace Prism.Navigation
{
    public interface IDestructible
    {
        void Destroy();
    }
}
