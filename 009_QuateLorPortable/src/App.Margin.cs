using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Margin and MarPro.</summary>
        partial void RegisterMargin(IContainerRegistry containerRegistry)
        {

        }
    }
}
