using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Market overview, watchlists and stock search.</summary>
        partial void RegisterMarket(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<Services.MarketWatch.IMarketWatchService, Services.MarketWatch.MarketWatchService>();
            containerRegistry.RegisterSingleton<Services.Index.IIndexService, Services.Index.IndexService>();
            containerRegistry.RegisterSingleton<Services.PushQuoteService.IHoQuoteService, Services.PushQuoteService.HoQuoteService>();
            containerRegistry.RegisterSingleton<Services.PushQuoteService.IHaQuoteService, Services.PushQuoteService.HaQuoteService>();
            containerRegistry.RegisterSingleton<Services.PushQuotes.IPushQuotesService, Services.PushQuotes.PushQuotesService>();
            containerRegistry.RegisterSingleton<Services.PushQuoteService.IMarketStatusService, Services.PushQuoteService.MarketStatusService>();
            containerRegistry.RegisterSingleton<Core.IInfoServiceHO, Infrastructure.InfoServiceHO>();
            containerRegistry.RegisterForNavigation<Views.Info.Overview.OverviewPage, ViewModels.Info.Overview.OverviewPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Info.StockSearchPage, ViewModels.Info.Overview.StockSearchPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Info.CategoryPopup, ViewModels.Info.CategoryPopupViewModel>();
            containerRegistry.RegisterForNavigation<Views.Info.Manage.ManageStockCodePage, ViewModels.Info.Manage.ManageStockCodePageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Info.Watchlist.WatchlistPage3, ViewModels.Info.Watchlist.WatchlistPage3ViewModel>();
            containerRegistry.RegisterForNavigation<Views.Info.Watchlist.WatchlistSettingsPopup, ViewModels.Info.Watchlist.WatchlistSettingsPopupViewModel>();
        }
    }
}
