// Stand-in for Prism (not served here): like IInitialize, awaited before the page is shown.
using System.Threading.Tasks;

namespace Prism.Navigation
{
    public interface IInitializeAsync
    {
        Task InitializeAsync(INavigationParameters parameters);
    }
}
