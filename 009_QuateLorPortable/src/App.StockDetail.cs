using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Stock detail, indexes and charts.</summary>
        partial void RegisterStockDetail(IContainerRegistry containerRegistry)
        {
            containerRegistry.Register<Services.RequestProviderQuademex.IRequestProviderQuademex, Services.RequestProviderQuademex.RequestProviderQuademex>();
            containerRegistry.Register<Services.CompanyFinancial.ICompanyFinancialService, Services.CompanyFinancial.CompanyFinancialService>();
            containerRegistry.RegisterSingleton<Services.PutThroughs.IPutThroughService, Services.PutThroughs.PutThroughService>();
            containerRegistry.RegisterSingleton<Services.Chart.IChartService, Services.Chart.ChartService>();
            containerRegistry.RegisterForNavigation<Views.Info.StockDetail.StockDetailPage, ViewModels.Info.StockDetail.StockDetailPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Info.StockDetail.ChartStockDetailPage, ViewModels.Info.StockDetail.ChartStockDetailPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Indexes.IndexesPage, ViewModels.Info.Index.IndexesPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Indexes.IndexDetailPage, ViewModels.IndexDetailPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.WorldIndexes.WorldIndexesPage, ViewModels.WorldIndexes.WorldIndexesPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Chart.ChartsPage, ViewModels.Chart.ChartsPageViewModel>();
        }
    }
}
