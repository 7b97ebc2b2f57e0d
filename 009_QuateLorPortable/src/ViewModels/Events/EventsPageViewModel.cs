/*
 * View-model state for an events screen with six paged lists of news items: corporate actions,
 * custody, auction, listing, delisting and other events. Each list has its own page counter,
 * more-pages flag and stored stock filter. A search resets the counter to 1 and replaces the list.
 * A load-more command requests the next page, appends it, and clears the flag once a page comes
 * back empty. Every fetch goes through GetNewsAPINew, which asks the info service for 20 items
 * from a folder id chosen by list and language. Tapping an item either opens its attached file or
 * navigates to a detail page.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using Prism.Commands;
using Prism.Navigation;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using QuateLor.Portable.Resources;
using Prism.Services;

namespace QuateLor.Portable.ViewModels.Events
{
    public class EventsPageViewModel : ViewModelBase
    {
        private Prism.Services.IPageDialogService _pageDialog;

        private IInfoService _infoService;
        private readonly INavigationService _navigationService;

        private readonly IPropertyService _propertyService;
        /// <summary>
        /// Read once in the constructor and never changed here. Every GetData method compares it
        /// with the VI and EN ids to pick a folder, so a change of language after construction is
        /// not seen.
        /// </summary>
        private int _currentLanguageId;

        /// <summary>
        /// Backing field for IsProcess. Only the constructor raises and lowers it.
        /// </summary>
        private bool _isProcess;

        /// <summary>
        /// Set while OpenFile fetches or opens a file. While it is true, further taps on
        /// downloadable items return without doing anything.
        /// </summary>
        private bool isDownLoading;

        public bool IsDownLoading
        {
            get { return isDownLoading; }
            set { SetProperty(ref isDownLoading, value); }
        }
        /// <summary>
        /// Each list property is replaced whole by its search method and appended to in place by
        /// its load-more method. A bound view therefore sees a property change on search and
        /// collection additions on load-more.
        /// </summary>
        private ObservableCollection<NewsInfo> _listCorporateActions;
        public ObservableCollection<NewsInfo> ListCorporateActions
        {
            get
            {
                return _listCorporateActions;
            }
            set
            {
                SetProperty(ref _listCorporateActions, value);
            }
        }

        private ObservableCollection<NewsInfo> _listCustodyCalendar;
        public ObservableCollection<NewsInfo> ListCustodyCalendar
        {
            get
            {
                return _listCustodyCalendar;
            }
            set
            {
                SetProperty(ref _listCustodyCalendar, value);
            }
        }
        /// <summary>
        /// No method in this class assigns this list. While it stays null, its load-more command
        /// only toggles the list view's busy state.
        /// </summary>
        private ObservableCollection<NewsInfo> _listAuctionCalendar;
        public ObservableCollection<NewsInfo> ListAuctionCalendar
        {
            get
            {
                return _listAuctionCalendar;
            }
            set
            {
                SetProperty(ref _listAuctionCalendar, value);
            }
        }

        private ObservableCollection<NewsInfo> _listListingCalendar;
        public ObservableCollection<NewsInfo> ListListingCalendar
        {
            get
            {
                return _listListingCalendar;
            }
            set
            {
                SetProperty(ref _listListingCalendar, value);
            }
        }

        private ObservableCollection<NewsInfo> _listDelistingCalendar;
        public ObservableCollection<NewsInfo> ListDelistingCalendar
        {
            get
            {
                return _listDelistingCalendar;
            }
            set
            {
                SetProperty(ref _listDelistingCalendar, value);
            }
        }

        private ObservableCollection<NewsInfo> _listOtherEvent;
        public ObservableCollection<NewsInfo> ListOtherEvent
        {
            get
            {
                return _listOtherEvent;
            }
            set
            {
                SetProperty(ref _listOtherEvent, value);
            }
        }

        /// <summary>
        /// The filter last passed to each search method, stored as given (null or blank included).
        /// Later pages reuse it, so appended pages match the first page's filter. Auction has no
        /// filter field and always requests "--".
        /// </summary>
        private string _stockCodeCorporateActions;
        private string _stockCodeCustody;
        private string _stockCodeListing;
        private string _stockCodeDeListing;
        private string _stockCodeOtherEvent;

        public bool IsProcess
        {
            get { return _isProcess; }
            set { SetProperty(ref _isProcess, value); }
        }

        /// <summary>
        /// Declared as Command but built as Command&lt;NewsInfo&gt;, so the parameter the view
        /// passes must be a NewsInfo item.
        /// </summary>
        public Command NewsSelectItemList
        {
            get; set;
        }

        /// <summary>
        /// Each command takes the list view as its parameter. Its can-execute reads the matching
        /// _checkLoadMore flag.
        /// </summary>
        public DelegateCommand<object> LoadMoreItemsCorporateActionsCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsCustodyCalendarCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsAuctionCalendarCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsListingCalendarCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsDelistingCalendarCommand { get; set; }
        public DelegateCommand<object> LoadMoreItemsOtherEventCommand { get; set; }
        
        /// <summary>
        /// The last page already requested for each list. Page 1 is loaded by a search, or for
        /// corporate actions by the constructor, so the first load-more asks for page 2.
        /// </summary>
        private int _selectedPageCorporateActions = 1;
        private int _selectedPageCustody = 1;
        private int _selectedPageAuction = 1;
        private int _selectedPageListing = 1;
        private int _selectedPageDelisting = 1;
        private int _selectedPageOtherEvent = 1;

        /// <summary>
        /// True until a load-more returns no items. A search sets it back to true.
        /// </summary>
        private bool _checkLoadMoreCorporateActions = true;
        private bool _checkLoadMoreCustody = true;
        private bool _checkLoadMoreAuction = true;
        private bool _checkLoadMoreListing = true;
        private bool _checkLoadMoreDelisting = true;
        private bool _checkLoadMoreOtherEvent = true;

        public EventsPageViewModel(INavigationService navigationService, IInfoService infoService, IPropertyService propertyService, IPageDialogService pageDialog) : base(navigationService)
        {
            _navigationService = navigationService;
            _infoService = infoService;
            _propertyService = propertyService;
            _pageDialog = pageDialog;

            // Without a stored "Language" value the Vietnamese id is used. Any other stored id
            // matches neither branch in the GetData methods, and every list then comes back empty.
            _currentLanguageId = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;

            NewsSelectItemList = new Command<NewsInfo>(ClickItemNews);
            LoadMoreItemsCorporateActionsCommand = new DelegateCommand<object>(LoadMoreItemsCorporateActions, CanLoadMoreItemsCorporateActions);
            LoadMoreItemsCustodyCalendarCommand = new DelegateCommand<object>(LoadMoreItemsCustodyCalendar, CanLoadMoreItemsCustodyCalendar);
            LoadMoreItemsAuctionCalendarCommand = new DelegateCommand<object>(LoadMoreItemsAuctionCalendar, CanLoadMoreItemsAuctionCalendar);
            LoadMoreItemsListingCalendarCommand = new DelegateCommand<object>(LoadMoreItemsListingCalendar, CanLoadMoreItemsListingCalendar);
            LoadMoreItemsDelistingCalendarCommand = new DelegateCommand<object>(LoadMoreItemsDelistingCalendar, CanLoadMoreItemsDelistingCalendar);
            LoadMoreItemsOtherEventCommand = new DelegateCommand<object>(LoadMoreItemsOtherEvent, CanLoadMoreItemsOtherEvent);

            // IsProcess is raised here and lowered before the constructor returns. The unawaited
            // Task.Run below is not covered by it.
            if (!IsProcess)
            {
                IsProcess = true;
            }
            // The first page of corporate actions loads on a worker thread without a stock filter,
            // so the constructor returns before the list is filled and the bound property is set
            // on the main thread whenever the request finishes.
            Task.Run(async () =>
            {
                var result = await GetDataCorporateActions("1", "--");
                Device.BeginInvokeOnMainThread(() => ListCorporateActions = result);
            });

            if (IsProcess)
            {
                IsProcess = false;
            }
        }

        /// <summary>
        /// The single fetch path for every list. It starts from an empty collection so that a
        /// failed call yields no items rather than null.
        /// </summary>
        private async Task<IEnumerable<NewsInfo>> GetNewsAPINew(string folder, string stockCode, string selectedPage)
        {
            IEnumerable<NewsInfo> listdataevent = new ObservableCollection<NewsInfo>();
            try
            {
                // Page size is fixed at 20; selectedPage is the 1-based page number as a string.
                // For example, page "3" asks the service for items 41–60.
                listdataevent = await _infoService.GetNewsAPINewAsync(folder, "20", selectedPage, stockCode);
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so the caller gets the empty collection. In a
                // load-more, a failed page looks the same as the end of the data and disables
                // further loading for that list.
                CrashesHelper.TrackError(ex);
            }
            return listdataevent;
        }

        /// <summary>
        /// Picks the VI or EN folder id for corporate actions and wraps the result in a new
        /// ObservableCollection. For a language id matching neither, it returns an empty collection
        /// without calling the service.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataCorporateActions(string selectedPage, string stockCode)
        {
            ObservableCollection<NewsInfo> listdata = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("121", stockCode, selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("516", stockCode, selectedPage));
            }
            return listdata;
        }
        /// <summary>
        /// Same language switch as GetDataCorporateActions, using the custody folder ids.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataCustodyCalendar(string selectedPage, string stockCode)
        {
            ObservableCollection<NewsInfo> listdata = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("183", stockCode, selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("523", stockCode, selectedPage));
            }
            return listdata;
        }
        /// <summary>
        /// Same language switch, using the auction folder ids. Its only caller here is
        /// LoadMoreItemsAuctionCalendar.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataAuctionCalendar(string selectedPage, string stockCode)
        {
            ObservableCollection<NewsInfo> listdata = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("120", stockCode, selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("515", stockCode, selectedPage));
            }
            return listdata;
        }

        /// <summary>
        /// Same language switch, using the listing folder ids.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataListingCalendar(string selectedPage, string stockCode)
        {
            ObservableCollection<NewsInfo> listdata = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("166", stockCode, selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("521", stockCode, selectedPage));
            }
            return listdata;
        }
        /// <summary>
        /// Same language switch, using the delisting folder ids.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataDelistingCalendar(string selectedPage, string stockCode)
        {
            ObservableCollection<NewsInfo> listdata = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("221", stockCode, selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("528", stockCode, selectedPage));
            }
            return listdata;
        }
        /// <summary>
        /// Same language switch, using the other-event folder ids.
        /// </summary>
        public async Task<ObservableCollection<NewsInfo>> GetDataOtherEvent(string selectedPage, string stockCode)
        {
            ObservableCollection<NewsInfo> listdata = new ObservableCollection<NewsInfo>();
            if (_currentLanguageId == AppSettings.LanguageVI.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("123", stockCode, selectedPage));
            }
            else if (_currentLanguageId == AppSettings.LanguageEN.Id)
            {
                listdata = new ObservableCollection<NewsInfo>(await GetNewsAPINew("517", stockCode, selectedPage));
            }
            return listdata;
        }

        /// <summary>
        /// Async void, so callers cannot await it and any exception is not returned to them. It
        /// restarts paging at 1, re-enables load-more and replaces the whole list with the first
        /// page of results.
        /// </summary>
        public async void SearchTextCorporateActions(string stockCode)
        {
            _selectedPageCorporateActions = 1;
            _checkLoadMoreCorporateActions = true;
            _stockCodeCorporateActions = stockCode;
            // Null, empty or whitespace-only input is sent as "--", the value this class uses
            // whenever no stock code filters a request.
            if (!string.IsNullOrWhiteSpace(stockCode))
            {
                ListCorporateActions = await GetDataCorporateActions(_selectedPageCorporateActions.ToString(), stockCode);
            }
            else
            {
                ListCorporateActions = await GetDataCorporateActions(_selectedPageCorporateActions.ToString(), "--");
            }
        }

        /// <summary>
        /// Same reset-and-replace as SearchTextCorporateActions, applied to the custody list.
        /// </summary>
        public async void SearchTextCustody(string stockCode)
        {
            _selectedPageCustody = 1;
            _checkLoadMoreCustody = true;
            _stockCodeCustody = stockCode;
            if (!string.IsNullOrWhiteSpace(stockCode))
            {
                ListCustodyCalendar = await GetDataCustodyCalendar(_selectedPageCustody.ToString(), stockCode);
            }
            else
            {
                ListCustodyCalendar = await GetDataCustodyCalendar(_selectedPageCustody.ToString(), "--");
            }
        }
        /// <summary>
        /// Same reset-and-replace, applied to the listing list.
        /// </summary>
        public async void SearchTextListing(string stockCode)
        {
            _selectedPageListing = 1;
            _checkLoadMoreListing = true;
            _stockCodeListing = stockCode;
            if (!string.IsNullOrWhiteSpace(stockCode))
            {
                ListListingCalendar = await GetDataListingCalendar(_selectedPageListing.ToString(), stockCode);
            }
            else
            {
                ListListingCalendar = await GetDataListingCalendar(_selectedPageListing.ToString(), "--");
            }
        }
        /// <summary>
        /// Same reset-and-replace, applied to the delisting list.
        /// </summary>
        public async void SearchTextDeListing(string stockCode)
        {
            _selectedPageDelisting = 1;
            _checkLoadMoreDelisting = true;
            _stockCodeDeListing = stockCode;
            if (!string.IsNullOrWhiteSpace(stockCode))
            {
                ListDelistingCalendar = await GetDataDelistingCalendar(_selectedPageDelisting.ToString(), stockCode);
            }
            else
            {
                ListDelistingCalendar = await GetDataDelistingCalendar(_selectedPageDelisting.ToString(), "--");
            }
        }

        /// <summary>
        /// Same reset-and-replace, applied to the other-event list.
        /// </summary>
        public async void SearchTextOtherEvent(string stockCode)
        {
            _selectedPageOtherEvent = 1;
            _checkLoadMoreOtherEvent = true;
            _stockCodeOtherEvent = stockCode;
            if (!string.IsNullOrWhiteSpace(stockCode))
            {
                ListOtherEvent = await GetDataOtherEvent(_selectedPageOtherEvent.ToString(), stockCode);
            }
            else
            {
                ListOtherEvent = await GetDataOtherEvent(_selectedPageOtherEvent.ToString(), "--");
            }
        }

        /// <summary>
        /// The parameter must be the SfListView itself. The as-cast gives null for anything else,
        /// and setting IsBusy would then throw. The busy flag is raised before the fetch and
        /// lowered after the items are appended.
        /// </summary>
        private async void LoadMoreItemsDelistingCalendar(object sfListView)
        {
            var listView = sfListView as SfListView;
            listView.IsBusy = true;
            // A list that was never loaded is left alone, and the page counter does not move.
            if (ListDelistingCalendar != null)
            {
                // The counter advances before the request. For example, after a search (page 1)
                // this asks for page 2, and a second call asks for page 3. An empty page still
                // leaves the counter advanced until the next search resets it.
                _selectedPageDelisting += 1;
                var listdataevent = new ObservableCollection<NewsInfo>();
                if (!string.IsNullOrEmpty(_stockCodeDeListing))
                {
                    listdataevent = await GetDataDelistingCalendar(_selectedPageDelisting.ToString(), _stockCodeDeListing);
                }
                else
                {
                    listdataevent = await GetDataDelistingCalendar(_selectedPageDelisting.ToString(), "--");
                }
                // An empty page turns off this list's load-more flag, which
                // CanLoadMoreItemsDelistingCalendar reports. The loop below then adds nothing.
                if (listdataevent == null || listdataevent.Count == 0)
                {
                    _checkLoadMoreDelisting = false;
                }
                // Items are added one at a time to the existing collection, so the bound view
                // keeps the rows it already shows.
                foreach (var item in listdataevent)
                {
                    ListDelistingCalendar.Add(item);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same paging as LoadMoreItemsDelistingCalendar, using the listing counter, filter and
        /// flag.
        /// </summary>
        private async void LoadMoreItemsListingCalendar(object sfListView)
        {
            var listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListListingCalendar != null)
            {
                _selectedPageListing += 1;
                var listdataevent = new ObservableCollection<NewsInfo>();
                if (string.IsNullOrEmpty(_stockCodeListing))
                {
                    listdataevent = await GetDataListingCalendar(_selectedPageListing.ToString(), "--");
                }
                else
                {
                    listdataevent = await GetDataListingCalendar(_selectedPageListing.ToString(), _stockCodeListing);
                }
                if (listdataevent == null || listdataevent.Count == 0)
                {
                    _checkLoadMoreListing = false;
                }
                foreach (var item in listdataevent)
                {
                    ListListingCalendar.Add(item);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Unlike the other lists, auction pages never carry a stock code. Every page is requested
        /// with "--".
        /// </summary>
        private async void LoadMoreItemsAuctionCalendar(object sfListView)
        {
            var listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListAuctionCalendar != null)
            {
                _selectedPageAuction += 1;
                var listdataevent = await GetDataAuctionCalendar(_selectedPageAuction.ToString(), "--");
                if (listdataevent == null || listdataevent.Count == 0)
                {
                    _checkLoadMoreAuction = false;
                }
                foreach (var item in listdataevent)
                {
                    ListAuctionCalendar.Add(item);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same paging as LoadMoreItemsDelistingCalendar, using the custody counter, filter and
        /// flag.
        /// </summary>
        private async void LoadMoreItemsCustodyCalendar(object sfListView)
        {
            var listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListCustodyCalendar != null)
            {
                _selectedPageCustody += 1;
                var listdataevent = new ObservableCollection<NewsInfo>();
                if (string.IsNullOrEmpty(_stockCodeCustody))
                {
                    listdataevent = await GetDataCustodyCalendar(_selectedPageCustody.ToString(), "--");
                }
                else
                {
                    listdataevent = await GetDataCustodyCalendar(_selectedPageCustody.ToString(), _stockCodeCustody);
                }

                if (listdataevent == null || listdataevent.Count == 0)
                {
                    _checkLoadMoreCustody = false;
                }
                foreach (var item in listdataevent)
                {
                    ListCustodyCalendar.Add(item);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same paging as LoadMoreItemsDelistingCalendar, using the corporate-actions counter,
        /// filter and flag. The constructor's page 1 counts as the first page here.
        /// </summary>
        private async void LoadMoreItemsCorporateActions(object sfListView)
        {
            var listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListCorporateActions != null)
            {
                _selectedPageCorporateActions += 1;
                var listdataevent = new ObservableCollection<NewsInfo>();
                if (string.IsNullOrEmpty(_stockCodeCorporateActions))
                {
                    listdataevent = await GetDataCorporateActions(_selectedPageCorporateActions.ToString(), "--");
                }
                else
                {
                    listdataevent = await GetDataCorporateActions(_selectedPageCorporateActions.ToString(), _stockCodeCorporateActions);
                }

                if (listdataevent == null || listdataevent.Count == 0)
                {
                    _checkLoadMoreCorporateActions = false;
                }
                foreach (var item in listdataevent)
                {
                    ListCorporateActions.Add(item);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// Same paging as LoadMoreItemsDelistingCalendar, using the other-event counter, filter and
        /// flag.
        /// </summary>
        private async void LoadMoreItemsOtherEvent(object sfListView)
        {
            var listView = sfListView as SfListView;
            listView.IsBusy = true;
            if (ListOtherEvent != null)
            {
                _selectedPageOtherEvent += 1;
                var listdataevent = new ObservableCollection<NewsInfo>();
                if (string.IsNullOrEmpty(_stockCodeOtherEvent))
                {
                    listdataevent = await GetDataOtherEvent(_selectedPageOtherEvent.ToString(), "--");
                }
                else
                {
                    listdataevent = await GetDataOtherEvent(_selectedPageOtherEvent.ToString(), _stockCodeOtherEvent);
                }
                if (listdataevent == null || listdataevent.Count == 0)
                {
                    _checkLoadMoreOtherEvent = false;
                }
                foreach (var item in listdataevent)
                {
                    ListOtherEvent.Add(item);
                }
            }
            listView.IsBusy = false;
        }

        /// <summary>
        /// The six can-execute delegates ignore their argument and return the list's flag. It is
        /// false only after an empty page and becomes true again on the next search.
        /// </summary>
        private bool CanLoadMoreItemsDelistingCalendar(object arg)
        {
            return _checkLoadMoreDelisting;
        }
        private bool CanLoadMoreItemsListingCalendar(object arg)
        {
            return _checkLoadMoreListing;
        }
        private bool CanLoadMoreItemsAuctionCalendar(object arg)
        {
            return _checkLoadMoreAuction;
        }
        private bool CanLoadMoreItemsCustodyCalendar(object arg)
        {
            return _checkLoadMoreCustody;
        }
        private bool CanLoadMoreItemsCorporateActions(object arg)
        {
            return _checkLoadMoreCorporateActions;
        }
        private bool CanLoadMoreItemsOtherEvent(object arg)
        {
            return _checkLoadMoreOtherEvent;
        }

        /// <summary>
        /// An item is treated as a download only when ClickDownload is exactly "1" and URL is
        /// non-empty. Anything else opens DetailNewsPage with the item under the "NewsDetail" key.
        /// </summary>
        private async void ClickItemNews(NewsInfo news)
        {
            if (news.ClickDownload == "1" && !string.IsNullOrEmpty(news.URL))
            {
                await OpenFile(news);
            }
            else
            {
                var navigationParams = new NavigationParameters();
                navigationParams.Add("NewsDetail", news);
                await _navigationService.NavigateAsync($"DetailNewsPage", navigationParams);
            }
        }

        /// <summary>
        /// Opens a file that is already saved on the device, or else downloads it and hands the
        /// bytes to the platform file handler. IsDownLoading stops a second tap from starting a
        /// parallel download.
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
                string fileName = FileNameUrlHelper.GetFileName(news.URL);
                // The file name comes from the URL. A non-blank result from CheckExist is treated
                // as an existing local copy, which is passed to OpenFileExist instead of
                // downloading again.
                string exists = DependencyService.Get<IHandleFile>().CheckExist(fileName);

                if (!string.IsNullOrWhiteSpace(exists))
                {
                    IsDownLoading = false;
                    DependencyService.Get<IHandleFile>().OpenFileExist(exists, fileName);
                }
                else
                {
                    // A new HttpClient is created and disposed for each download. The whole file
                    // is read into memory before it is handed to Open.
                    using (var _httpClient = new HttpClient())
                    {
                        byte[] fileBytes = await _httpClient.GetByteArrayAsync(news.URL);
                        // The flag is cleared before the file is opened, so it covers only the
                        // fetch. A failure inside Open still goes to the catch below.
                        IsDownLoading = false;
                        DependencyService.Get<IHandleFile>().Open(fileName, fileBytes);
                    }
                }
            }
            catch (Exception ex)
            {
                IsDownLoading = false;
                // The logged properties map the item's stock code (or an empty key when it is
                // null) to its URL, alongside Column1 and MFolder, to identify the item that
                // failed.
                Dictionary<string, string> properties = new Dictionary<string, string>()
                    {
                       { news.StockCode ?? string.Empty, news.URL },
                        {"Column1", news.Column1 },
                       {"MFolder", news.MFolder },
                    };
                CrashesHelper.TrackError(ex, properties);
                await _pageDialog.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.HASERRORDOWNLOAD, "OK");
            }
            // Clears the flag on every path that passes the early return, whether the file was
            // opened or the error alert was shown.
            IsDownLoading = false;
        }
    }
}
