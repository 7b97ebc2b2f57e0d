using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Custody.</summary>
        partial void RegisterCustody(IContainerRegistry containerRegistry)
        {

        }
    }
}
