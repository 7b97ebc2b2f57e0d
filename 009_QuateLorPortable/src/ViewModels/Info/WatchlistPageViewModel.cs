using System.Threading.Tasks;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Core;
using QuateLor.Portable.Services.MarketWatch;
using QuateLor.Portable.ViewModels.Info.Watchlist;

namespace QuateLor.Portable.ViewModels.Info
{
    /// <summary>
    /// The grid board (WatchlistPage): the full board's view model with its title bar's commands;
    /// the board loads each time the page appears.
    /// </summary>
    public class WatchlistPageViewModel : WatchlistPage3ViewModel
    {
        public WatchlistPageViewModel(INavigationService navigationService, IPropertyService propertyService, IPageDialogService pageDialogService,
            ITranslateService translateService, IMarketWatchService marketWatchService, IInfoService infoService)
            : base(navigationService, propertyService, pageDialogService, translateService, marketWatchService, infoService)
        {
        }

        public Task InitData()
        {
            return LoadData();
        }
    }
}
