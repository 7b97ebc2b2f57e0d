using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Account reports.</summary>
        partial void RegisterReports(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<Views.Assets.ReportAssetPage, ViewModels.Assets.ReportAssetPageViewModel>();
        }
    }
}
