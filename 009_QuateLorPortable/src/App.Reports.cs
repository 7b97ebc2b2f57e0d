using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Account reports.</summary>
        partial void RegisterReports(IContainerRegistry containerRegistry)
        {

        }
    }
}
