using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models;
using QuateLor.Portable.Services.MarketWatch;
using QuateLor.Portable.ViewModels.Info.Watchlist;

namespace QuateLor.Portable.ViewModels.Info
{
    /// <summary>
    /// The grid board (WatchlistPage): the full board's view model with its title bar's commands,
    /// under the names the page's tree binds; the board loads each time the page appears.
    /// </summary>
    public class WatchlistPageViewModel : WatchlistPage3ViewModel
    {
        public WatchlistPageViewModel(INavigationService navigationService, IPropertyService propertyService, IPageDialogService pageDialogService,
            ITranslateService translateService, IMarketWatchService marketWatchService, IInfoService infoService)
            : base(navigationService, propertyService, pageDialogService, translateService, marketWatchService, infoService)
        {
        }

        public ObservableCollection<IndexModel> DataIndexes => IndexWatchList;

        public ObservableCollection<StockPriceMW> WatchlistData => StockWatchList;

        public string CategoryName => MarketWatchTableTemplates?.TemplateName;

        public Task InitData()
        {
            return LoadData();
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IndexWatchList))
                RaisePropertyChanged(nameof(DataIndexes));
            else if (args.PropertyName == nameof(StockWatchList))
                RaisePropertyChanged(nameof(WatchlistData));
            else if (args.PropertyName == nameof(MarketWatchTableTemplates))
                RaisePropertyChanged(nameof(CategoryName));
        }
    }
}
