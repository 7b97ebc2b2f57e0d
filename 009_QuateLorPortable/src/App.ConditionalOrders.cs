using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Conditional orders and odd lots.</summary>
        partial void RegisterConditionalOrders(IContainerRegistry containerRegistry)
        {

        }
    }
}
