using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models;
using QuateLor.Portable.Services.MarketWatch;
using QuateLor.Portable.ViewModels.Info.Watchlist;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Portable.ViewModels.Info
{
    /// <summary>
    /// The test board (WatchlistTestPage): the board's index strip and rows; a tapped row opens
    /// the stock.
    /// </summary>
    public class WatchlistTestVM : WatchlistPage2ViewModel
    {
        public WatchlistTestVM(INavigationService navigationService, IPropertyService propertyService, IPageDialogService pageDialogService,
            ITranslateService translateService, IMarketWatchService marketWatchService, IInfoService infoService)
            : base(navigationService, propertyService, pageDialogService, translateService, marketWatchService, infoService)
        {
            StockItemTapCommand = new DelegateCommand<object>(async item => await NavigationService.NavigateAsync("StockDetailPage",
                new NavigationParameters { { ParameterConstants.StockCode, (item as StockPriceMW)?.StockCode } }));
        }

        public DelegateCommand<object> StockItemTapCommand { get; }

        /// <summary>
        /// Loads the board each time the page appears.
        /// </summary>
        public Task CheckTimer()
        {
            return LoadData();
        }
    }
}
