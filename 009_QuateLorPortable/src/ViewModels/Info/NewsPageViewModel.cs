/*
 * Backs a news screen with six category feeds, each held in an observable collection and paged
 * through the info service using folder identifiers chosen by language. The constructor reads the
 * language once, wires the commands, and starts a delayed background fetch of the first FENNEVO
 * page, which also ends the IsProcess state. Each load-more command takes the list view as its
 * parameter, shows its busy indicator and requests its category's next page. It then appends the
 * items, or on an empty page clears the flag that its CanExecute returns. Company news can be
 * filtered by stock code, which restarts its paging, and tapping an item either opens an attached
 * file or navigates to a detail page.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.Resources;
using Prism.Navigation;
using Prism.Commands;
using Prism.Services;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using QuateLor.Portable.Helpers.Appcenter;

namespace QuateLor.Portable.ViewModels.Info
{
    /// <summary>
    /// Property changes go through the base SetProperty, so bound views are notified when a whole
    /// collection or a flag is replaced.
    /// </summary>
    public class NewsPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Used only to show the alert when a file download in OpenFile fails.
        /// </summary>
        private IPageDialogService _pageDialog;
        private readonly IInfoService _infoService;
        private readonly INavigationService _navigationService;
        private IPropertyService _propertyService;
        /// <summary>
        /// Read once in the constructor, so every fetch picks folders for the language in effect
        /// when this view model was created.
        /// </summary>
        private int _currentLanguageId;

        /// <summary>
        /// Backing fields for the six feeds. They stay null until assigned, and each load-more
        /// handler skips its request while its collection is null. In the shown code only the
        /// FENNEVO and company collections are ever assigned.
        /// </summary>
        private ObservableCollection<NewsInfo> _listFENNEVONews;
        private ObservableCollection<NewsInfo> _listMarketNews;
        private ObservableCollection<NewsInfo> _listCompanyNews;
        private ObservableCollection<NewsInfo> _listIPOAuctionsNews;
        private ObservableCollection<NewsInfo> _listFinancialBankNews;
        private ObservableCollection<NewsInfo> _listEconomicNews;
        private bool _isProcess;
        /// <summary>
        /// Stock code of the current company filter. An empty string, set by the constructor or by
        /// a blank search, makes LoadMoreItemsCompanyNews page the unfiltered company feed.
        /// </summary>
        private string _stockCodeCompany;
        /// <summary>
        /// Set while OpenFile is working so that a second tap is ignored instead of starting a
        /// parallel download.
        /// </summary>
        private bool isDownLoading;
        public bool IsDownLoading
        {
            get { return isDownLoading; }
            set { SetProperty(ref isDownLoading, value); }
        }

        public ObservableCollection<NewsInfo> ListFENNEVONews
        {
            get { return _listFENNEVONews; }
            set { SetProperty(ref _listFENNEVONews, value); }
        }

        public ObservableCollection<NewsInfo> ListMarketNews
        {
            get { return _listMarketNews; }
            set { SetProperty(ref _listMarketNews, value); }
        }

        public ObservableCollection<NewsInfo> ListCompanyNews
        {
            get { return _listCompanyNews; }
            set { SetProperty(ref _listCompanyNews, value); }
        }

        public ObservableCollection<NewsInfo> ListIPOAuctionsNews
        {
            get { return _listIPOAuctionsNews; }
            set { SetProperty(ref _listIPOAuctionsNews, value); }
        }

        public ObservableCollection<NewsInfo> ListFinancialBankNews
        {
            get { return _listFinancialBankNews; }
            set { SetProperty(ref _listFinancialBankNews, value); }
        }

        public ObservableCollection<NewsInfo> ListEconomicNews
        {
            get { return _listEconomicNews; }
            set { SetProperty(ref _listEconomicNews, value); }
        }

        public bool IsProcess
        {
            get { return _isProcess; }
            set { SetProperty(ref _isProcess, value); }
        }

        /// <summary>
        /// Typed as Command but created as Command&lt;NewsInfo&gt;, so the bound parameter must be
        /// a NewsInfo that is passed on to ClickItemNews.
        /// </summary>
        public Command NewsSelectItemList { get; set; }
        /// <summary>
        /// Each load-more command expects the SfListView as its parameter, because its handler
        /// casts the parameter in order to toggle the view's IsBusy indicator.
        /// </summary>
        public DelegateCommand<object> LoadMoreItemsMarketNewsCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsFinancialBankNewsCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsEconomicNewsCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsCompanyNewsCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsIPOAuctionsNewsCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsFENNEVONewsCommand { get; set; }

        /// <summary>
        /// Each category's next-page counter starts at 2 because page "1" is fetched elsewhere: by
        /// the constructor for FENNEVO news and by SearchStockCompany for company news. Each
        /// non-empty load-more advances the counter by one. For example, after two such loads the
        /// next request asks for page "4".
        /// </summary>
        private int _selectedPageMarketNews = 2;
        private int _selectedPageFinancialBankNews = 2;
        private int _selectedPageEconomicNews = 2;
        private int _selectedPageCompanyNews = 2;
        private int _selectedPageIPOAuctionsNews = 2;
        private int _selectedPageFENNEVONews = 2;

        /// <summary>
        /// Each flag starts true and is cleared by its handler when a requested page comes back
        /// empty. Only the company flag is set back to true, by SearchStockCompany, so any other
        /// category stays stopped after its first empty page.
        /// </summary>
        private bool _checkLoadMoreMarketNews = true;
        private bool _checkLoadMoreFinancialBankNews = true;
        private bool _checkLoadMoreEconomicNews = true;
        private bool _checkLoadMoreCompanyNews = true;
        private bool _checkLoadMoreIPOAuctionsNews = true;
        private bool _checkLoadMoreFENNEVONews = true;

        public NewsPageViewModel(INavigationService navigationService, IInfoService infoService, IPropertyService propertyService, IPageDialogService pageDialog) : base(navigationService)
        {
            _navigationService = navigationService;
            _pageDialog = pageDialog;
            _infoService = infoService;
            _propertyService = propertyService;
            // Falls back to the Vietnamese language id when no "Language" value is stored. A
            // stored id matching neither VI nor EN makes every category fetch return an empty
            // collection.
            _currentLanguageId = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
            _stockCodeCompany = "";

            // Item taps and load-more requests are bound here. The CanExecute delegates read the
            // per-category flags declared above.
            NewsSelectItemList = new Command<NewsInfo>(ClickItemNews);
            LoadMoreItemsMarketNewsCommand = new DelegateCommand<object>(LoadMoreItemsMarketNews, CanLoadMoreItemsMarket);
            LoadMoreItemsFinancialBankNewsCommand = new DelegateCommand<object>(LoadMoreItemsFinancialBankNews, CanLoadMoreItemsFinancialBankNews);
            LoadMoreItemsEconomicNewsCommand = new DelegateCommand<object>(LoadMoreItemsEconomicNews, CanLoadMoreItemsEconomicNews);
            LoadMoreItemsCompanyNewsCommand = new DelegateCommand<object>(LoadMoreItemsCompanyNews, CanLoadMoreItemsCompanyNews);
            LoadMoreItemsIPOAuctionsNewsCommand = new DelegateCommand<object>(LoadMoreItemsIPOAuctions, CanLoadMoreItemsIPOAuctions);
            LoadMoreItemsFENNEVONewsCommand = new DelegateCommand<object>(LoadMoreItemsFENNEVONews, CanLoadMoreItemsFENNEVONews);

            // IsProcess stays true until GetFENNEVONews finishes, because that method clears it.
            if (!IsProcess)
            {
                // The check only avoids raising a property change when the flag is already set.
                IsProcess = true;
            }
            // The constructor does not await this. The first FENNEVO page arrives after at least
            // 500 ms and replaces ListFENNEVONews through SetProperty, so bindings see a whole new
            // collection rather than added items.
            Task.Run(async () =>
            {
                await Task.Delay(500);
                var result = await GetFENNEVONews("1");
                // The fetch runs on a thread-pool thread, so the assignment is marshalled to the
                // UI thread before bound views see the new collection.
                Device.BeginInvokeOnMainThread(() => ListFENNEVONews = result);
            });
        }

        /// <summary>
        /// Adds nothing to the base behaviour. Navigation parameters are not read here.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);           
        }

        /// <summary>
        /// Shared fetch for one folder and page. Any exception is tracked and swallowed, and an
        /// empty collection is returned. Callers therefore treat a failed request exactly like a
        /// page with no items, and the load-more handlers then stop paging that category.
        /// </summary>
        private async Task<IEnumerable<NewsInfo>> GetNewsAPINewAsync(string folder, string selectedPage)
        {
            IEnumerable<NewsInfo> listNews = new ObservableCollection<NewsInfo>();
            try
            {
                // The folder id, the fixed "20" and the page string are passed straight to the
                // service. The folder selects the category, and the page is the decimal string
                // built from a page counter.
                listNews = await _infoService.GetNewsAPINewAsync(folder, "20", selectedPage);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            return listNews;
        }

        /// <summary>
        /// Stock-filtered company fetch. It uses the same company folders as GetDataCompanyNews and
        /// passes the stock code as an extra argument. Errors are handled the same way as in
        /// GetNewsAPINewAsync.
        /// </summary>
        private async Task<IEnumerable<NewsInfo>> GetNewsCompanyByStockAsync(string selectedPage, string stockCode)
        {
            IEnumerable<NewsInfo> listNews = new ObservableCollection<NewsInfo>();
            try
            {
                // These are two independent checks rather than if/else. At most one of them
                // matches a given language id, and for any other id the empty default is returned.
                if (_currentLanguageId == AppSettings.LanguageVI.Id)
                {
                    listNews = await _infoService.GetNewsAPINewAsync("86", "20", selectedPage, stockCode);
                }

                if (_currentLanguageId == AppSettings.LanguageEN.Id)
                {
                    listNews = await _infoService.GetNewsAPINewAsync("506", "20", selectedPage, stockCode);
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            return listNews;
        }

        /// <summary>
        /// Market news combines two folders for the current language and requests the same page
        /// number from both. The result is empty only when both folders return nothing.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataMarketNews(string selectedPage)
        {
            ObservableCollection<NewsInfo> listFolderHoseHnxVsdNews = new ObservableCollection<NewsInfo>();
            ObservableCollection<NewsInfo> listFolderNationalNews = new ObservableCollection<NewsInfo>();
            ObservableCollection<NewsInfo> listMarketNews;
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                var getListFolderHoseHnxVsd = await GetNewsAPINewAsync("407", selectedPage);
                listFolderHoseHnxVsdNews = new ObservableCollection<NewsInfo>(getListFolderHoseHnxVsd);
                listFolderNationalNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("41", selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                var getListFolderHoseHnxVsd = await GetNewsAPINewAsync("531", selectedPage);
                listFolderHoseHnxVsdNews = new ObservableCollection<NewsInfo>(getListFolderHoseHnxVsd);
                listFolderNationalNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("504", selectedPage));
            }
            // The first folder's collection is reused and the second folder's items are appended
            // after it. For example, if the first folder returns 20 items and the second returns 5
            // for page "2", the caller receives 25 items with the first folder's items first.
            listMarketNews = listFolderHoseHnxVsdNews;
            foreach (var item in listFolderNationalNews)
            {
                listMarketNews.Add(item);
            }
            return listMarketNews;
        }

        /// <summary>
        /// Single-folder fetch chosen by language. An unmatched language gives an empty collection,
        /// which the load-more handler reads as the end of the feed.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataFinancialBankNews(string selectedPage)
        {
            ObservableCollection<NewsInfo> listFinancialBankNews = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listFinancialBankNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("212", selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listFinancialBankNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("524", selectedPage));
            }
            return listFinancialBankNews;
        }

        /// <summary>
        /// Same pattern as GetDataFinancialBankNews, using the economic folders.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataEconomicNews(string selectedPage)
        {
            ObservableCollection<NewsInfo> listEconomicNews = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listEconomicNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("214", selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listEconomicNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("525", selectedPage));
            }
            return listEconomicNews;
        }

        /// <summary>
        /// Unfiltered company feed. SearchStockCompany uses it for page "1" and
        /// LoadMoreItemsCompanyNews for later pages when no stock code is stored.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataCompanyNews(string selectedPage)
        {
            ObservableCollection<NewsInfo> listCompanyNews = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listCompanyNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("86", selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listCompanyNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("506", selectedPage));
            }
            return listCompanyNews;
        }

        /// <summary>
        /// Same single-folder pattern, using the IPO and auctions folders.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataIPOAuctions(string selectedPage)
        {
            ObservableCollection<NewsInfo> listIPOAuctionsNews = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listIPOAuctionsNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("90", selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listIPOAuctionsNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("507", selectedPage));
            }
            return listIPOAuctionsNews;
        }

        /// <summary>
        /// Merges two folders for the requested page in the same way as GetDataMarketNews, with the
        /// first folder's items followed by the second's. It is the only method that clears
        /// IsProcess, so the loading state set in the constructor ends after the first call
        /// completes, whatever that call returns.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetFENNEVONews(string selectedPage)
        {
            ObservableCollection<NewsInfo> listFolderFENNEVONews = new ObservableCollection<NewsInfo>();
            ObservableCollection<NewsInfo> listFolderMacroNews = new ObservableCollection<NewsInfo>();
            ObservableCollection<NewsInfo> listFTPSNews;
            if(_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                var getListFolderFENNEVO = await GetNewsAPINewAsync("173", selectedPage);
                listFolderFENNEVONews = new ObservableCollection<NewsInfo>(getListFolderFENNEVO);
                listFolderMacroNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("406", selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                var getListFolderFENNEVO = await GetNewsAPINewAsync("522", selectedPage);
                listFolderFENNEVONews = new ObservableCollection<NewsInfo>(getListFolderFENNEVO);
                listFolderMacroNews = new ObservableCollection<NewsInfo>(await GetNewsAPINewAsync("530", selectedPage));
            }
            listFTPSNews = listFolderFENNEVONews;
            foreach (var item in listFolderMacroNews)
            {
                listFTPSNews.Add(item);
            }
            // This runs on whatever thread resumes the awaited fetch. The constructor calls this
            // method from Task.Run.
            if (IsProcess)
            {
                IsProcess = false;
            }
            return listFTPSNews;
        }

        /// <summary>
        /// Async void, so callers cannot await it and the list is replaced later. A blank or
        /// whitespace code reloads the unfiltered first page and clears the stored filter. Any
        /// other code loads the first filtered page and stores the code for later load-more
        /// requests.
        /// </summary>
        public async void SearchStockCompany(string stockCode)
        {
            if (!string.IsNullOrWhiteSpace(stockCode))
            {
                var getNewCompany = await GetNewsCompanyByStockAsync("1", stockCode);
                // The whole collection is replaced rather than cleared, so bindings pick up a new
                // instance.
                ListCompanyNews = new ObservableCollection<NewsInfo>(getNewCompany);
                _stockCodeCompany = stockCode;
            }
            else
            {
                ListCompanyNews = await GetDataCompanyNews("1");
                _stockCodeCompany = "";
            }
            // Page "1" was just loaded, so the next request starts at page 2. Re-enabling the flag
            // lets a category that had reached its end page the new result set.
            _selectedPageCompanyNews = 2;
            _checkLoadMoreCompanyNews = true;
        }

        /// <summary>
        /// An item is treated as a download only when ClickDownload equals "1" and its URL is not
        /// blank. Otherwise the item is passed to "DetailNewsPage" under the "NewsDetail" key.
        /// </summary>
        public async void ClickItemNews(NewsInfo news)
        {
            if (news.ClickDownload == "1" && !string.IsNullOrWhiteSpace(news.URL))
            {
                await OpenFile(news);
            }
            else
            {
                var parameters = new NavigationParameters();
                parameters.Add("NewsDetail", news);
                await _navigationService.NavigateAsync("DetailNewsPage", parameters);
            }
        }

        /// <summary>
        /// Opens a cached copy if the file handler reports one. Otherwise it downloads the whole
        /// file into memory and hands the bytes to the handler. Any failure is tracked with item
        /// details and reported to the user in an alert.
        /// </summary>
        private async Task OpenFile(NewsInfo news)
        {
            if (IsDownLoading)
            {
                return;
            }
            IsDownLoading = true;
            try
            {
                // The file name derived from the URL is the key for both the existence check and
                // the saved file, so two URLs that yield the same name share one local file.
                var fileName = FileNameUrlHelper.GetFileName(news.URL);
                var urlDownloadExist = DependencyService.Get<IHandleFile>().CheckExist(fileName);
                // A non-blank result is taken as the path of an earlier download, and that file is
                // opened without any network request.
                if (!string.IsNullOrWhiteSpace(urlDownloadExist))
                {
                    IsDownLoading = false;
                    DependencyService.Get<IHandleFile>().OpenFileExist(urlDownloadExist, fileName);
                    return;
                }
                using (var _httpClient = new HttpClient())
                {
                    // GetByteArrayAsync reads the full response into memory and throws on a
                    // non-success status, which sends control to the catch block.
                    var response = await _httpClient.GetByteArrayAsync(news.URL);
                    // The flag is cleared before Open so that the handler's work does not block
                    // the next tap.
                    IsDownLoading = false;
                    DependencyService.Get<IHandleFile>().Open(fileName, response);
                }
            }
            catch (Exception ex)
            {
                IsDownLoading = false;
                // The first entry's key is the stock code, or an empty string when the stock code
                // is null, and its value is the URL. The remaining entries carry Column1 and
                // MFolder, and all of them go into the crash report.
                var prop = new Dictionary<string, string>
                    {
                        { news.StockCode ?? string.Empty, news.URL },
                        { "Column1", news.Column1 },
                        { "MFolder", news.MFolder },
                    };
                CrashesHelper.TrackError(ex, prop);
                await _pageDialog.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.HASERRORDOWNLOAD, "OK");
            }
            // Reached after a download or a handled error. The cached-file branch returns earlier
            // and clears the flag itself.
            IsDownLoading = false;
        }

        /// <summary>
        /// Requests the market page held in the counter, then appends the items to the existing
        /// collection so the list view grows in place.
        /// </summary>
        private async void LoadMoreItemsMarketNews(object sfListView)
        {
            SfListView ltvMarketNews = sfListView as SfListView;
            ltvMarketNews.IsBusy = true;
            if (ListMarketNews != null)
            {
                var marketNews = await GetDataMarketNews(_selectedPageMarketNews.ToString());
                // An empty page stops further market requests. The counter is not advanced, and
                // the busy indicator is cleared before the early return.
                if (marketNews == null || marketNews.Count <= 0)
                {
                    _checkLoadMoreMarketNews = false;
                    ltvMarketNews.IsBusy = false;
                    return;
                }
                // The counter advances only after a non-empty page. For example, a successful load
                // of page 2 makes the next request ask for page 3.
                _selectedPageMarketNews++;
                foreach (var item in marketNews)
                {
                    ListMarketNews.Add(item);
                }
            }
            ltvMarketNews.IsBusy = false;
        }

        /// <summary>
        /// Same flow as the market handler, but for the financial and bank feed.
        /// </summary>
        private async void LoadMoreItemsFinancialBankNews(object sfListView)
        {
            SfListView ltvFinancialBankNews = sfListView as SfListView;
            ltvFinancialBankNews.IsBusy = true;
            if (ListFinancialBankNews != null)
            {
                var financialBankNews = await GetDataFinancialBankNews(_selectedPageFinancialBankNews.ToString());
                if (financialBankNews == null || financialBankNews.Count <= 0)
                {
                    _checkLoadMoreFinancialBankNews = false;
                    ltvFinancialBankNews.IsBusy = false;
                    return;
                }
                _selectedPageFinancialBankNews++;
                foreach (var item in financialBankNews)
                {
                    ListFinancialBankNews.Add(item);
                }                
            }
            ltvFinancialBankNews.IsBusy = false;
        }

        /// <summary>
        /// Company paging follows whichever source the last SearchStockCompany call chose. The page
        /// counter is shared by both the unfiltered and the filtered company feeds.
        /// </summary>
        private async void LoadMoreItemsCompanyNews(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListCompanyNews != null)
            {
                var companyNews = new ObservableCollection<NewsInfo>();
                // An empty stored code selects the unfiltered feed. Any other value repeats the
                // stock-filtered request with the next page number.
                if (_stockCodeCompany.Equals(""))
                {
                    companyNews = await GetDataCompanyNews(_selectedPageCompanyNews.ToString());
                }
                else
                {
                    companyNews = new ObservableCollection<NewsInfo>(await GetNewsCompanyByStockAsync(_selectedPageCompanyNews.ToString(), _stockCodeCompany));
                }              
                // End-of-feed handling matches the other categories. This flag can be re-enabled
                // by a later SearchStockCompany call.
                if (companyNews == null || companyNews.Count <= 0)
                {
                    _checkLoadMoreCompanyNews = false;
                    listView.IsBusy = false;
                    return;
                }
                _selectedPageCompanyNews++;
                foreach (var item in companyNews)
                {
                    ListCompanyNews.Add(item);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same flow as the market handler, for IPO and auction news.
        /// </summary>
        private async void LoadMoreItemsIPOAuctions(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListIPOAuctionsNews != null)
            {
                var IPOAuctionsNews = await GetDataIPOAuctions(_selectedPageIPOAuctionsNews.ToString());
                if (IPOAuctionsNews == null || IPOAuctionsNews.Count <= 0)
                {
                    _checkLoadMoreIPOAuctionsNews = false;
                    listView.IsBusy = false;
                    return;
                }
                _selectedPageIPOAuctionsNews++;
                foreach (var item in IPOAuctionsNews)
                {
                    ListIPOAuctionsNews.Add(item);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// The counter starts at 2 because the constructor already fetched page "1" for this feed.
        /// </summary>
        private async void LoadMoreItemsFENNEVONews(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListFENNEVONews != null)
            {
                // Calling GetFENNEVONews here also clears IsProcess.
                var FENNEVONews = await GetFENNEVONews(_selectedPageFENNEVONews.ToString());
                if (FENNEVONews == null || FENNEVONews.Count <= 0)
                {
                    _checkLoadMoreFENNEVONews = false;
                    listView.IsBusy = false;
                    return;
                }

                _selectedPageFENNEVONews++;
                foreach (var item in FENNEVONews)
                {
                    ListFENNEVONews.Add(item);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same flow as the market handler, for economic news.
        /// </summary>
        private async void LoadMoreItemsEconomicNews(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            if(ListEconomicNews != null)
            {
                var EconomicNews = await GetDataEconomicNews(_selectedPageEconomicNews.ToString());
                if (EconomicNews == null || EconomicNews.Count <= 0)
                {
                    _checkLoadMoreEconomicNews = false;
                    listView.IsBusy = false;

                    return;
                }
                _selectedPageEconomicNews++;
                foreach (var item in EconomicNews)
                {
                    ListEconomicNews.Add(item);
                }
            }            
            listView.IsBusy = false;
        }

        /// <summary>
        /// Each CanExecute delegate below ignores its argument and returns its category's flag. It
        /// reports false after that category has received an empty page.
        /// </summary>
        private bool CanLoadMoreItemsMarket(object obj)
        {
            return _checkLoadMoreMarketNews;
        }

        private bool CanLoadMoreItemsFinancialBankNews(object obj)
        {
            return _checkLoadMoreFinancialBankNews;
        }

        private bool CanLoadMoreItemsCompanyNews(object obj)
        {
            return _checkLoadMoreCompanyNews;
        }

        private bool CanLoadMoreItemsIPOAuctions(object obj)
        {
            return _checkLoadMoreIPOAuctionsNews;
        }

        private bool CanLoadMoreItemsFENNEVONews(object obj)
        {
            return _checkLoadMoreFENNEVONews;
        }

        private bool CanLoadMoreItemsEconomicNews(object obj)
        {
            return _checkLoadMoreEconomicNews;
        }
    }
}
