using System.Threading.Tasks;

namespace QuateLor.Portable.DependencyServices
{
    public interface IAppHandler
    {
        Task<bool> LaunchApp(string url);
        Task LaunchStore();
    }
}
