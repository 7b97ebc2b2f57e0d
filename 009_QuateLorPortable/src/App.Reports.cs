using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Account reports.</summary>
        partial void RegisterReports(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<Views.Assets.ReportAssetPage, ViewModels.Assets.ReportAssetPageViewModel>();
            containerRegistry.RegisterSingleton<Services.AccountManagement.IStockStatementService, Services.AccountManagement.StockStatementService>();
            containerRegistry.RegisterForNavigation<Views.AccountManagement.StockStatementPage, ViewModels.StockStatementPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.AccountManagement.Detail.StockStatementDetailPopupPage, ViewModels.AccountManagement.StockStatementDetailPopupPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.AccountManagement.CashStatementPage, ViewModels.AccountManagement.CashStatementViewModel>();
            containerRegistry.RegisterForNavigation<Views.AccountManagement.Detail.CashStatementDetailPopupPage, ViewModels.AccountManagement.CashStatementDetailPopupPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.AccountManagement.CoveredWarrantReportPage, ViewModels.AccountManagement.CoveredWarrantReportPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.AccountManagement.LookUpCustodyPage, ViewModels.AccountManagement.LookUpCustodyPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.AccountManagement.FeeTaxTariffPage, ViewModels.AccountManagement.FeeTaxTariffPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.AdvanceReport.AdvanceReportPage, ViewModels.AdvanceReport.AdvanceReportPageViewModel>();
        }
    }
}
