using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Margin and MarPro.</summary>
        partial void RegisterMargin(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<Views.Margin.ManageMarginPage, ViewModels.Margin.ManageMarginPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Margin.Detail.DetailContractMarginPage, ViewModels.Margin.DetailContractMarginPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Margin.Detail.DetailContractPayPage, ViewModels.Margin.DetailContractPayPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Margin.Detail.DetailContractRenewPage, ViewModels.Margin.DetailContractRenewPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Margin.MorSercurities.MorSecuritiesPage, ViewModels.Margin.MorSecuritiesPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Margin.ManagerMarPro.ManagerMarProPage, ViewModels.Margin.ManagerMarPro.MarginMarProPageViewModel>("ManagerMarProPage");
            containerRegistry.RegisterForNavigation<Views.LimitChange.LimitChangePage, ViewModels.LimitChange.LimitChangePageViewModel>();
            containerRegistry.RegisterForNavigation<Views.LimitChange.LimitChangeHistoryPage, ViewModels.LimitChange.LimitChangeHistoryPageViewModel>();
        }
    }
}
