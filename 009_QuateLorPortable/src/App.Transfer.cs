using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Money transfer.</summary>
        partial void RegisterTransfer(IContainerRegistry containerRegistry)
        {

        }
    }
}
