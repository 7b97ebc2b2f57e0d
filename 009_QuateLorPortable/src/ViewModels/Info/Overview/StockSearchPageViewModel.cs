/*
 * Searches stocks from the local database and shows them twenty at a time, either as the full list
 * or filtered by text. Picking a stock either opens its detail page or goes back with its code.
 * OnNavigatingTo loads and sorts every stock and fills the first page, and OnNavigatedTo records
 * whether the caller wanted a code back. SearchByText replaces the shown list and resets paging,
 * and LoadMoreCommand appends the next page from whichever list is active. _numberSelectStock is
 * the paging offset that these two share.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Database;
using QuateLor.Portable.Views.Info;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Syncfusion.DataSource.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Info.Overview
{
    public class StockSearchPageViewModel : ViewModelBase
    {
        #region Private

        private readonly IDatabaseService _databaseService;
        private readonly IPropertyService _propertyService;
        private readonly IPageDialogService _dialogService;

        private ObservableCollection<StockInfo> _listDataStockSearch;

        /// <summary>
        /// Set when the caller passes SearchToAdd; a pick then returns the code to the caller
        /// instead of opening the detail page.
        /// </summary>
        private bool _statusAdd;

        private bool _statusDetail;

        private StockInfo _selectedStock;

        private int _currentLanguageId;

        /// <summary>
        /// Offset of the last page appended by LoadMoreStockCode; SearchByText resets it to 0.
        /// </summary>
        private int _numberSelectStock;

        /// <summary>
        /// Every stock from the database, sorted by StockCode; the unfiltered source for paging and
        /// for searches.
        /// </summary>
        private IEnumerable<StockInfo> _allStockCode;

        /// <summary>
        /// Chooses whether load-more pages through the filtered results or through every stock.
        /// </summary>
        private bool _isSearchByText;

        /// <summary>
        /// Current text-search results, with the first code that starts with the search text moved
        /// to the front.
        /// </summary>
        private List<StockInfo> _allStockSearch = new List<StockInfo>();

        private int _numberSearchByText = 20;

        private int _numberItemPage = 20;

        /// <summary>
        /// The list LoadMoreStockCode is paging through, chosen again on every call from
        /// _isSearchByText.
        /// </summary>
        private IEnumerable<StockInfo> _allDataLoadMore;
        #endregion

        #region Public Properties

        public DelegateCommand<StockInfo> StockSelectedCommand { get; }
        public DelegateCommand GoBackCommand { get; }
        /// <summary>
        /// Gets or sets ListDataStockSearch
        /// </summary>
        public ObservableCollection<StockInfo> ListDataStockSearch
        {
            // Never returns null, so a null list set by GoBackAsync still reads as an empty
            // collection; that collection is new on each read, so items added to it are lost.
            get => _listDataStockSearch ?? new ObservableCollection<StockInfo>();
            set => SetProperty(ref _listDataStockSearch, value);
        }
        /// <summary>
        /// Gets or sets SelectedStock
        /// </summary>
        public StockInfo SelectedStock
        {
            get => _selectedStock;
            // Runs the pick, then sets the field back to null and raises the change, which clears
            // the view's selection so the same stock can be tapped again. The pick is not awaited.
            set
            {
                if (_selectedStock != value)
                {
                    _selectedStock = value;
                    StockItemClick(value);
                    _selectedStock = null;
                    RaisePropertyChanged(nameof(SelectedStock));
                }
            }
        }
        public int CurrentLanguageId
        {
            get => _currentLanguageId;
            set => SetProperty(ref _currentLanguageId, value);
        }
        public ICommand LoadMoreCommand { get; set; }
        private bool _isLoadStockCode;
        public bool IsLoadStockCode
        {
            get => _isLoadStockCode;
            set => SetProperty(ref _isLoadStockCode, value);
        }
        #endregion
        public StockSearchPageViewModel(INavigationService navigationService,
                                        IDatabaseService databaseService,
                                        IPropertyService propertyService, IPageDialogService pageDialog)
                                        : base(navigationService)
        {
            #region Init

            _databaseService = databaseService;
            _propertyService = propertyService;
            _dialogService = pageDialog;

            // Uses the stored "Language" id, or the Vietnamese language id when none is stored.
            CurrentLanguageId = _propertyService.Exists("Language") ?  _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;

            StockSelectedCommand = new DelegateCommand<StockInfo>(async stockInfo => await StockItemClick(stockInfo));

            #endregion
            GoBackCommand = new DelegateCommand(
                async () =>
                {
                    await GoBackAsync();
                });
            LoadMoreCommand = new Command(async () =>
            {
                await LoadMoreDataStockCode();
            });
        }
        private async Task LoadMoreDataStockCode()
        {
            // Skips calls made while a load is already flagged as running.
            if (IsLoadStockCode) 
            {
                return;
            }
            IsLoadStockCode = true;
            LoadMoreStockCode();
            IsLoadStockCode = false;
        }

        private async Task GoBackAsync()
        {
            // Clearing the list before leaving drops the large bound collection from the view.
            ListDataStockSearch = null;
            await NavigationService.GoBackAsync();
        }

        public override async void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            if(parameters != null)
            {
                // in case come from Watch list
                if (parameters.ContainsKey("SearchStockWatchList")
                    || (parameters.ContainsKey("SearchStockManageWatchList") && parameters.GetValue<bool>("SearchStockManageWatchList")))
                {
                    MessagingCenter.Send<App>(Xamarin.Forms.Application.Current as App, "SearchStockWatchList");
                }
            }
            // Runs on every arrival, so the list and its sorting are rebuilt each time the page is
            // shown.
            await GetAllListStockSearch();
        }
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (parameters is null) return;
            // The detail key wins: add mode is not set when both keys are present.
            if (parameters.ContainsKey(AppSettings.SearchToDetail))
            {
                _statusDetail = true;
                return;
            }
            if (parameters.ContainsKey(AppSettings.SearchToAdd))
            {
                _statusAdd = true;
            }
        }

        private async Task GetAllListStockSearch()
        {
            try
            {
                var listAllStock = await _databaseService.GetAllStockInfoAsync();
                // With no stocks, the user is alerted and sent back, so the other methods can
                // count on _allStockCode having items.
                _allStockCode = listAllStock.OrderBy(x => x.StockCode);
                if (_allStockCode == null || !_allStockCode.Any())
                {
                    await _dialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.THEREWEREANERRORDURINGPROCESSING, AppResources.CLOSE);
                    await NavigationService.GoBackAsync();
                    return;
                }
                var listDataSearch = new ObservableCollection<StockInfo>(_allStockCode.Take(_numberItemPage));
                ListDataStockSearch = listDataSearch;
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// The offset moves up by 20 before skipping, so with 45 stocks and 0–19 shown, the calls
        /// add 20–39, then 40–44. The next call moves the offset to 60 and adds nothing, the one
        /// after clamps it to 45, and then equal counts return at once.
        /// </summary>
        private Task LoadMoreStockCode()
        {
            if (_isSearchByText)
            {
                _allDataLoadMore = _allStockSearch;
            }
            else
            {
                _allDataLoadMore = _allStockCode;
            }
            if (_allDataLoadMore == null)
            {
                return null;
            }
            int count = _allDataLoadMore.Count();
            if (count == _numberSelectStock)
            {
                return null;
            }
            else if (count < _numberSelectStock)
            {
                _numberSelectStock = count;
            }
            else
            {
                _numberSelectStock += 20;
            }

            _allDataLoadMore.Skip(_numberSelectStock).Take(_numberItemPage).ForEach(x =>
            {
                ListDataStockSearch.Add(x);

            });
            return null;
        }

        public async Task SearchByText(string text)
        {
            // Does nothing until the stock list has loaded with items.
            if (_allStockCode == null || !_allStockCode.Any())
            {
                return;
            }

            // Blank text restores the unfiltered first page and paging from its start.
            if (string.IsNullOrWhiteSpace(text))
            {
                _isSearchByText = false;
                _numberSelectStock = 0;
                ListDataStockSearch = new ObservableCollection<StockInfo>(_allStockCode.Take(_numberItemPage));
                return;
            }
                _isSearchByText = true;
                var txtSearch = text?.ToUpper();

                // The match is case-insensitive because both sides are uppercased, and it finds
                // the text anywhere in the code.
                _allStockSearch = _allStockCode.Where(x => x.StockCode.ToUpper().Contains(txtSearch))?.ToList();

            if (_allStockSearch != null && _allStockSearch.Any())
            {
                // Moves only the first code that starts with the text to the front; the rest keep
                // their sorted order. For example, searching "ac" over AAC and ACB shows ACB
                // first.
                var item = _allStockSearch.FirstOrDefault(x => x.StockCode.ToUpper().StartsWith(txtSearch));
                if (item?.StockCode != null)
                {
                    _allStockSearch.Remove(item);
                    _allStockSearch.Insert(0, item);
                }
            }
            // Paging restarts at the first page of the new results.
            _numberSelectStock = 0;
            ListDataStockSearch = new ObservableCollection<StockInfo>(_allStockSearch.Take(_numberSearchByText));
        }

        /// <summary>
        /// In add mode, this goes back with StockCode, which the manage page adds to its list.
        /// Otherwise it opens StockDetailPage with the same parameter.
        /// </summary>
        private async Task StockItemClick(StockInfo stockInfo)
        {
            try
            {
                if (stockInfo == null)
                {
                    return;
                }
                var parameters = new NavigationParameters { { AppConstants.ParameterConstants.StockCode, stockInfo.StockCode } };
                if (_statusAdd)
                {
                    await NavigationService.GoBackAsync(parameters);
                    return;
                }

                await NavigationService.NavigateAsync("StockDetailPage", parameters);
                // remove link from xforms page to avoid memory leak
                App mainPage = Xamarin.Forms.Application.Current as App;
                // The search page is removed from the navigation stack of the tab's current page
                // on the main content, or of the shown page on the watch list.
                if (mainPage.Page == CurrentPage.MainContent)
                {
                    ((TabbedPage)mainPage.CurrentShowPage).CurrentPage.Navigation.RemovePage(StockSearchPage.StockSearch);
                }
                else if (mainPage.Page == CurrentPage.WatchList)
                {
                    mainPage.CurrentShowPage.Navigation.RemovePage(StockSearchPage.StockSearch);
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }
    }
}
