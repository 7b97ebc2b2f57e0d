using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Market overview, watchlists and stock search.</summary>
        partial void RegisterMarket(IContainerRegistry containerRegistry)
        {

        }
    }
}
