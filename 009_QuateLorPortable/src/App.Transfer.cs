using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Money transfer.</summary>
        partial void RegisterTransfer(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<Views.MoneyTransfer.TransfersPage, ViewModels.MoneyTransfer.TransferPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.MoneyTransfer.DetailTransfer.DirectoriesPage, ViewModels.MoneyTransfer.DetailTransfer.DirectoriesPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.MoneyTransfer.DetailTransfer.AddDirectoriesPage, ViewModels.MoneyTransfer.DetailTransfer.AddDirectoriesPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.MoneyTransfer.Search.BankPage, ViewModels.MoneyTransfer.BankPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.MoneyTransfer.Search.ProvincePage, ViewModels.MoneyTransfer.ProvincePageViewModel>();
            containerRegistry.RegisterForNavigation<Views.MoneyTransfer.Search.BranchPage, ViewModels.MoneyTransfer.BranchPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.MoneyTransfer.History.HistoryTransfersPage, ViewModels.MoneyTransfer.HistoryTransfersPageViewModel>();
        }
    }
}
