using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.WatchLists;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.MarketWatch;

namespace QuateLor.Portable.ViewModels.Info.Watchlist
{
    /// <summary>
    /// The full board page (WatchlistPage3): the board of WatchlistPage2ViewModel with the title
    /// bar's back, reload, watchlist categories, add a code and display settings.
    /// </summary>
    public class WatchlistPage3ViewModel : WatchlistPage2ViewModel
    {
        private bool _isLoaded;

        public WatchlistPage3ViewModel(INavigationService navigationService, IPropertyService propertyService, IPageDialogService pageDialogService,
            ITranslateService translateService, IMarketWatchService marketWatchService, IInfoService infoService)
            : base(navigationService, propertyService, pageDialogService, translateService, marketWatchService, infoService)
        {
            MenuBackCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("/MainPage/NavigationPage/MainContentPage"));
            ReloadDataCommand = new DelegateCommand(async () => await LoadData());
            MenuCategoryCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("CategoryPopup"));
            MenuAddCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("StockSearchPage",
                new NavigationParameters { { AppSettings.SearchToAdd, "" }, { "SearchStockWatchList", true } }));
            MenuSettingsCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("WatchlistSettingsPopup"));
        }

        public DelegateCommand MenuBackCommand { get; }
        public DelegateCommand ReloadDataCommand { get; }
        public DelegateCommand MenuCategoryCommand { get; }
        public DelegateCommand MenuAddCommand { get; }
        public DelegateCommand MenuSettingsCommand { get; }

        /// <summary>
        /// The board loads when the page opens, again when another template was chosen, and adds
        /// the code a search returns; new display settings redraw the prices.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (!_isLoaded || parameters.GetValue<bool>(ParameterConstants.ChangeTemplateList))
            {
                _isLoaded = true;
                await LoadData();
            }
            else if (parameters.ContainsKey(ParameterConstants.StockCode))
            {
                await AddCode(parameters.GetValue<string>(ParameterConstants.StockCode));
            }
            else if (parameters.ContainsKey(ParameterConstants.ChangeWatchlistSettings))
            {
                var isFullDisplay = parameters.GetValue<bool>(ParameterConstants.ChangeWatchlistSettings);
                foreach (var row in StockWatchList)
                {
                    row.IsDisplayFull = isFullDisplay;
                }
            }
        }

        /// <summary>
        /// A code already in the template or one past the limit is refused, as on the overview.
        /// </summary>
        private async Task AddCode(string stockCode)
        {
            if (string.IsNullOrEmpty(stockCode) || MarketWatchTableTemplates == null || string.IsNullOrEmpty(MarketWatchTableTemplates.ID))
            {
                return;
            }
            stockCode = stockCode.ToUpper();
            var codes = MarketWatchTableTemplates.CodeListExtent;
            if (codes.Count >= TradingConstants.LimitedStockCode)
            {
                await PageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111217, "OK");
                return;
            }
            if (codes.Contains(stockCode))
            {
                await PageDialogService.DisplayAlertAsync(TranslateService.Translate("Notification"), TranslateService.Translate("ERROR_ADDSTOCKCODE"), "OK");
                return;
            }
            MarketWatchTableTemplates.CodeList = string.Join(",", codes.Concat(new[] { stockCode }));
            if (await SaveTemplate())
            {
                await LoadData();
            }
        }
    }
}
