using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Stock detail, indexes and charts.</summary>
        partial void RegisterStockDetail(IContainerRegistry containerRegistry)
        {

        }
    }
}
