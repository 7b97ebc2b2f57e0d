/*
 * Backs a page of adviser reports split into six news categories, each an observable list that the
 * view binds to and grows page by page through a load-more command. Every category fetch goes
 * through GetDataService, which asks the info service for 20 items from a folder chosen by the
 * current language and attaches an image to each. The constructor fills only the market-comment
 * list. Tapping an item either opens a downloadable file, reusing a local copy when one exists, or
 * navigates to a detail page. The business list can also be filtered by a stock code, which
 * SearchStockBusiness stores so that later load-more calls keep the same filter.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Resources;
using Syncfusion.ListView.XForms;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Configurations;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.AdviserReport
{
    public class AdviserReportPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for IsDownLoading, which OpenFile uses as a re-entry guard so that a
        /// second tap while a file is being fetched does nothing.
        /// </summary>
        private bool isDownLoading;
        private readonly IInfoService _infoService;
        private readonly INavigationService _navigationService;
        private readonly IPropertyService _propertyService;
        private readonly IPageDialogService _pageDialog;

        public bool IsDownLoading
        {
            get
            {
                return isDownLoading;
            }
            set
            {
                SetProperty(ref isDownLoading, value);
            }
        }

        private ObservableCollection<NewsInfo> _listMarketComment;
        private ObservableCollection<NewsInfo> _listFinanceNew;
        private ObservableCollection<NewsInfo> _listIndustry;
        private ObservableCollection<NewsInfo> _listBusiness;
        private ObservableCollection<NewsInfo> _listTechnicalAnalysis;
        private ObservableCollection<NewsInfo> _listDataAnalysis;

        public ObservableCollection<NewsInfo> ListMarketComment
        {
            get { return _listMarketComment; }
            set { SetProperty(ref _listMarketComment, value); }
        }
        public ObservableCollection<NewsInfo> ListFinanceNew
        {
            get { return _listFinanceNew; }
            set { SetProperty(ref _listFinanceNew, value); }
        }
        public ObservableCollection<NewsInfo> ListIndustry
        {
            get { return _listIndustry; }
            set { SetProperty(ref _listIndustry, value); }
        }
        public ObservableCollection<NewsInfo> ListBusiness
        {
            get { return _listBusiness; }
            set { SetProperty(ref _listBusiness, value); }
        }
        public ObservableCollection<NewsInfo> ListTechnicalAnalysis
        {
            get { return _listTechnicalAnalysis; }
            set { SetProperty(ref _listTechnicalAnalysis, value); }
        }
        public ObservableCollection<NewsInfo> ListDataAnalysis
        {
            get { return _listDataAnalysis; }
            set { SetProperty(ref _listDataAnalysis, value); }
        }

        public Command NewsSelectItemList { get; set; }
        public DelegateCommand<object> LoadMoreItemsMarketCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsFinanceNewCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsIndustryCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsBusinessCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsTechnicalAnalysisCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsDataAnalysisCommand { get; set; }

        private bool _isProcess;
        public bool IsProcess
        {
            get { return _isProcess; }
            set { SetProperty(ref _isProcess, value); }
        }
        private int _currentLanguageId;
        /// <summary>
        /// Next page number to request for each category. It starts at 2 because page 1 is taken to
        /// be the list's initial fill, and each load-more call that gets past its null check moves
        /// it forward by one.
        /// </summary>
        private int _selectedPageMarketComment = 2;
        private int _selectedPageFinanceNew = 2;
        private int _selectedPageIndustry = 2;
        private int _selectedPageBusiness = 2;
        private int _selectedPageTechnicalAnalysis = 2;
        private int _selectedPageDataAnalysis = 2;
        /// <summary>
        /// Item count of the latest load-more response for each category. It starts at 1 so the
        /// commands can run before any load, and a value of 0 or less makes the matching
        /// CanLoadMore predicate return false.
        /// </summary>
        private int _countDataMarketComment = 1;
        private int _countDataFinanceNew = 1;
        private int _countDataIndustry = 1;
        private int _countDataBusiness = 1;
        private int _countDataTechnicalAnalysis = 1;
        private int _countDataAnalysisData = 1;
        /// <summary>
        /// Business counterpart of the counts above: cleared when a load-more returns no items, and
        /// set back to true by SearchStockBusiness.
        /// </summary>
        private bool _checkLoadMoreBusiness = true;

        /// <summary>
        /// Stock-code filter for the business list. The empty string means no filter, and
        /// LoadMoreItemsBusiness compares against it to choose between the plain query and the
        /// filtered one.
        /// </summary>
        private string _stockCodeBusiness;

        public AdviserReportPageViewModel(INavigationService navigationService
            , IInfoService infoService
            , IPropertyService propertyService
            , IPageDialogService pageDialog) : base(navigationService)
        {
            _navigationService = navigationService;
            _infoService = infoService;
            _propertyService = propertyService;
            _pageDialog = pageDialog;

            // Language id read from stored properties, falling back to Vietnamese. It picks the
            // folder id in every GetData method, and an id matching neither VI nor EN makes those
            // methods return empty lists.
            _currentLanguageId = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
            _stockCodeBusiness = "";

            // The item command is a Xamarin.Forms Command that receives the tapped NewsInfo, while
            // each load-more command is a Prism DelegateCommand whose parameter is the list view
            // itself, paired with a predicate that decides whether it may run.
            NewsSelectItemList = new Command<NewsInfo>(ClickItemReport);
            LoadMoreItemsMarketCommand = new DelegateCommand<object>(LoadMoreItemsMarketComment, CanLoadMoreItemsMarketComment);
            LoadMoreItemsFinanceNewCommand = new DelegateCommand<object>(LoadMoreItemsFinanceNew, CanLoadMoreItemsFinanceNew);
            LoadMoreItemsIndustryCommand = new DelegateCommand<object>(LoadMoreItemsIndustry, CanLoadMoreIndustry);
            LoadMoreItemsBusinessCommand = new DelegateCommand<object>(LoadMoreItemsBusiness, CanLoadMoreBusiness);
            LoadMoreItemsTechnicalAnalysisCommand = new DelegateCommand<object>(LoadMoreItemsTechnicalAnalysis, CanLoadMoreTechnicalAnalysis);
            LoadMoreItemsDataAnalysisCommand = new DelegateCommand<object>(LoadMoreItemsDataAnalysis, CanLoadMoreDataAnalysis);
            if (!IsProcess)
            {
                IsProcess = true;
            }
            // Only the market-comment list gets its first page here. The task is not awaited, so
            // the constructor returns before the data arrives, and the property setter raises the
            // change on the main thread when it does.
            Task.Run(async () =>
            {
                var result = await GetDataMarketComment("1");
                Device.BeginInvokeOnMainThread(() => ListMarketComment = result);
            });
            if (IsProcess)
            {
                IsProcess = false;
            }
        }

        /// <summary>
        /// Routes a tapped item. ClickDownload equal to "1" together with a non-blank URL opens the
        /// file; any other combination navigates to DetailNewsPage, passing the item under the
        /// "NewsDetail" key.
        /// </summary>
        async void ClickItemReport(NewsInfo news)
        {
            if (news.ClickDownload == "1" && !string.IsNullOrWhiteSpace(news.URL))
            {
                await OpenFile(news);
            }
            else
            {
                NavigationParameters parameters = new NavigationParameters
                {
                    { "NewsDetail", news }
                };
                await _navigationService.NavigateAsync("DetailNewsPage", parameters);
            }
        }

        /// <summary>
        /// Opens the report file behind the item's URL. The platform IHandleFile service first
        /// looks for a local copy under the file name taken from the URL and opens it directly if
        /// found; otherwise the bytes are downloaded and passed to its Open method. IsDownLoading
        /// is cleared before each open call, so the busy state ends once the data is ready rather
        /// than after the viewer returns.
        /// </summary>
        async Task OpenFile(NewsInfo news)
        {
            if (IsDownLoading)
            {
                return;
            }
            IsDownLoading = true;
            try
            {
                // The name derived from the URL is also the key used to find a previously saved
                // copy, so two URLs with the same file name resolve to the same local file.
                string fileName = FileNameUrlHelper.GetFileName(news.URL);
                //Kiem tra ton tai file hay chua.
                string pathFile = DependencyService.Get<IHandleFile>().CheckExist(fileName);
                //Neu ton tai thi mo luon file do
                if (!string.IsNullOrWhiteSpace(pathFile))
                {
                    IsDownLoading = false;
                    DependencyService.Get<IHandleFile>().OpenFileExist(pathFile, fileName);
                }
                else
                {
                    // The HttpClient lives only for this one download and is disposed as soon as
                    // the bytes have been read.
                    using (HttpClient _httpClient = new HttpClient())
                    {
                        byte[] fileBytes = await _httpClient.GetByteArrayAsync(news.URL);
                        IsDownLoading = false;
                        DependencyService.Get<IHandleFile>().Open(fileName, fileBytes);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here, whether from the URL, the network or file handling, is
                // reported with attributes keyed by the stock code (an empty string when null)
                // holding the URL, plus the Column1 and MFolder fields, and the user then sees the
                // download-error alert.
                IsDownLoading = false;
                Dictionary<string, string> attributes = new Dictionary<string, string>
                {
                    { news.StockCode ?? string.Empty, news.URL },
                    { "Column1", news.Column1 },
                    { "MFolder", news.MFolder }
                };
                CrashesHelper.TrackError(ex, attributes);
                await _pageDialog.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.HASERRORDOWNLOAD, "OK");
            }
            // Reset once more after either path, so the guard is released however the try block
            // ended.
            IsDownLoading = false;
        }

        /// <summary>
        /// Shared fetch behind every category: requests page selectedPage of 20 items in the given
        /// folder, then sets ImgNews from PicURL, or the bundled logo.png when PicURL is null or
        /// empty. On an exception it logs and returns what it holds. If the service call fails,
        /// that is the empty collection. If the call succeeds but a PicURL is not a valid absolute
        /// URI, new Uri throws and the fetched list comes back with images set only for the items
        /// before it.
        /// </summary>
        async Task<IEnumerable<NewsInfo>> GetDataService(string folder, string selectedPage)
        {
            IEnumerable<NewsInfo> listReport = new ObservableCollection<NewsInfo>();
            try
            {
                listReport = await _infoService.GetNewsAPINewAsync(folder, "20", selectedPage);

                foreach (NewsInfo report in listReport)
                {
                    report.ImgNews = string.IsNullOrEmpty(report.PicURL) ? ImageSource.FromFile("logo.png") : ImageSource.FromUri(new Uri(report.PicURL));
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            return listReport;
        }

        /// <summary>
        /// Maps the current language to a folder id (VI "408", EN "532") and wraps the fetched
        /// items in a new ObservableCollection. The next five GetData methods follow the same
        /// pattern, each with its own pair of ids.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataMarketComment(string selectedPage)
        {
            ObservableCollection<NewsInfo> newsInfo = new ObservableCollection<NewsInfo>();

            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("408", selectedPage));
            }
            if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("532", selectedPage));
            }
            return newsInfo;
        }

        public async Task<ObservableCollection<NewsInfo>> GetDataFinanceNew(string selectedPage)
        {
            ObservableCollection<NewsInfo> newsInfo = new ObservableCollection<NewsInfo>();

            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("428", selectedPage));
            }
            if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("552", selectedPage));
            }
            return newsInfo;
        }

        public async Task<ObservableCollection<NewsInfo>> GetDataIndustry(string selectedPage)
        {
            ObservableCollection<NewsInfo> newsInfo = new ObservableCollection<NewsInfo>();

            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("420", selectedPage));
            }
            if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("544", selectedPage));
            }
            return newsInfo;
        }

        public async Task<ObservableCollection<NewsInfo>> GetDataBusiness(string selectedPage)
        {
            ObservableCollection<NewsInfo> newsInfo = new ObservableCollection<NewsInfo>();

            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("421", selectedPage));
            }
            if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("545", selectedPage));
            }
            return newsInfo;
        }

        public async Task<ObservableCollection<NewsInfo>> GetDataTechnicalAnalysis(string selectedPage)
        {
            ObservableCollection<NewsInfo> newsInfo = new ObservableCollection<NewsInfo>();

            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("422", selectedPage));
            }
            if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("546", selectedPage));
            }
            return newsInfo;
        }

        public async Task<ObservableCollection<NewsInfo>> GetDataAnalysisData(string selectedPage)
        {
            ObservableCollection<NewsInfo> newsInfo = new ObservableCollection<NewsInfo>();

            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("423", selectedPage));
            }
            if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                newsInfo = new ObservableCollection<NewsInfo>(await GetDataService("547", selectedPage));
            }
            return newsInfo;
        }

        /// <summary>
        /// Load-more for market comments. The argument is expected to be the SfListView, whose
        /// IsBusy shows a loading indicator while the page is fetched. The page counter advances
        /// even when the page comes back empty, and the received count is what
        /// CanLoadMoreItemsMarketComment checks. For example, the first call requests page 2. If
        /// that returns 20 items, the next call asks for page 3; if it returns 0, the count becomes
        /// 0.
        /// </summary>
        async void LoadMoreItemsMarketComment(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            // Nothing is fetched while the list is still null, for instance before the
            // constructor's background load has assigned it. In that case the page counter does
            // not move.
            if (ListMarketComment != null)
            {
                ObservableCollection<NewsInfo> data = await GetDataMarketComment(_selectedPageMarketComment.ToString());
                _countDataMarketComment = data.Count();
                _selectedPageMarketComment++;
                foreach (NewsInfo d in data)
                {
                    ListMarketComment.Add(d);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same flow as LoadMoreItemsMarketComment, using the finance list together with its own
        /// page counter and count.
        /// </summary>
        async void LoadMoreItemsFinanceNew(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListFinanceNew != null)
            {
                ObservableCollection<NewsInfo> data = await GetDataFinanceNew(_selectedPageFinanceNew.ToString());
                _countDataFinanceNew = data.Count();
                _selectedPageFinanceNew++;

                foreach (NewsInfo d in data)
                {
                    ListFinanceNew.Add(d);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same flow for the industry list, with its own page counter and its own count for
        /// CanLoadMoreIndustry.
        /// </summary>
        async void LoadMoreItemsIndustry(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListIndustry != null)
            {
                ObservableCollection<NewsInfo> data = await GetDataIndustry(_selectedPageIndustry.ToString());
                _countDataIndustry = data.Count();
                _selectedPageIndustry++;
                foreach (NewsInfo d in data)
                {
                    ListIndustry.Add(d);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Business load-more chooses the plain or the stock-filtered query from
        /// _stockCodeBusiness. Unlike the other lists, a null or empty page clears
        /// _checkLoadMoreBusiness and returns without advancing the page counter, so only a page
        /// that actually returned items moves it forward.
        /// </summary>
        async void LoadMoreItemsBusiness(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListBusiness != null)
            {
                ObservableCollection<NewsInfo> data = new ObservableCollection<NewsInfo>();
                if (_stockCodeBusiness.Equals(""))
                {
                    data = await GetDataBusiness(_selectedPageBusiness.ToString());
                }
                else
                {
                    data = new ObservableCollection<NewsInfo>(await GetBusinessStockAsync(_selectedPageBusiness.ToString(), _stockCodeBusiness));
                }
                // This early exit has to clear IsBusy itself, because the reset at the end of the
                // method is skipped.
                if (data == null || data.Count <= 0)
                {
                    _checkLoadMoreBusiness = false;
                    listView.IsBusy = false;
                    return;
                }
                _selectedPageBusiness++;

                foreach (NewsInfo d in data)
                {
                    ListBusiness.Add(d);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same flow for the technical-analysis list and its own counter and count.
        /// </summary>
        async void LoadMoreItemsTechnicalAnalysis(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListTechnicalAnalysis != null)
            {
                ObservableCollection<NewsInfo> data = await GetDataTechnicalAnalysis(_selectedPageTechnicalAnalysis.ToString());
                _countDataTechnicalAnalysis = data.Count();
                _selectedPageTechnicalAnalysis++;
                foreach (NewsInfo d in data)
                {
                    ListTechnicalAnalysis.Add(d);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same flow for the data-analysis list. Its count field is _countDataAnalysisData, which
        /// CanLoadMoreDataAnalysis reads.
        /// </summary>
        async void LoadMoreItemsDataAnalysis(object sfListView)
        {
            SfListView listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListDataAnalysis != null)
            {
                ObservableCollection<NewsInfo> data = await GetDataAnalysisData(_selectedPageDataAnalysis.ToString());
                _countDataAnalysisData = data.Count();
                _selectedPageDataAnalysis++;
                foreach (NewsInfo d in data)
                {
                    ListDataAnalysis.Add(d);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// The count-based predicates return false only after the latest load-more for that list
        /// returned zero items; the starting count of 1 keeps them true until then.
        /// </summary>
        private bool CanLoadMoreItemsMarketComment(object arg)
        {
            if (_countDataMarketComment <= 0)
            {
                return false;
            }
            return true;
        }
        private bool CanLoadMoreItemsFinanceNew(object arg)
        {
            if (_countDataFinanceNew <= 0)
            {
                return false;
            }
            return true;
        }
        private bool CanLoadMoreIndustry(object arg)
        {
            if (_countDataIndustry <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Business uses a flag instead of a count, so SearchStockBusiness can turn loading back on
        /// after the filter changes.
        /// </summary>
        private bool CanLoadMoreBusiness(object arg)
        {
            return _checkLoadMoreBusiness;
        }
        private bool CanLoadMoreTechnicalAnalysis(object arg)
        {
            if (_countDataTechnicalAnalysis <= 0)
            {
                return false;
            }
            return true;
        }
        private bool CanLoadMoreDataAnalysis(object arg)
        {
            if (_countDataAnalysisData <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Filtered business fetch using the same folders as GetDataBusiness ("421" for VI, "545"
        /// for EN) and a page size of 20, plus the stock code. Unlike GetDataService it sets no
        /// ImgNews. On an error, or for a language matching neither id, it returns the empty
        /// collection it started with.
        /// </summary>
        async Task<IEnumerable<NewsInfo>> GetBusinessStockAsync(string selectedPage, string stockCode)
        {
            IEnumerable<NewsInfo> listNews = new ObservableCollection<NewsInfo>();
            try
            {
                if (_currentLanguageId == AppSettings.LanguageVI.Id)
                {
                    listNews = await _infoService.GetNewsAPINewAsync("421", "20", selectedPage, stockCode);
                }
                if (_currentLanguageId == AppSettings.LanguageEN.Id)
                {
                    listNews = await _infoService.GetNewsAPINewAsync("545", "20", selectedPage, stockCode);
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            return listNews;
        }

        /// <summary>
        /// Restarts the business list for a search. A non-blank code loads page 1 filtered by that
        /// code and remembers the code; a blank or null code loads page 1 unfiltered and clears the
        /// filter. ListBusiness is replaced rather than appended to, so the bound view receives a
        /// fresh collection.
        /// </summary>
        public async void SearchStockBusiness(string stockCode)
        {
            if (!string.IsNullOrWhiteSpace(stockCode))
            {
                IEnumerable<NewsInfo> listStock = await GetBusinessStockAsync("1", stockCode);
                ListBusiness = new ObservableCollection<NewsInfo>(listStock);
                _stockCodeBusiness = stockCode;
            }
            else
            {
                ListBusiness = await GetDataBusiness("1");
                _stockCodeBusiness = "";
            }
            // Reset after the list is replaced. With stockCode "ABC", the next load-more calls
            // GetBusinessStockAsync("2", "ABC") with loading enabled again, even if an earlier
            // search had run out of pages.
            _selectedPageBusiness = 2;
            _checkLoadMoreBusiness = true;
        }
    }
}
