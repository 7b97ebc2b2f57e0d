using System.Threading.Tasks;

namespace QuateLor.Portable.DependencyServices
{
    public interface IHandleLastestVersion
    {
        string GetInstalledVersionNumber();
        bool CompareVersionNumber(string version);
        Task<bool> IsUsingLatestVersion();
        Task OpenAppInStore();
    }
}
