using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Resources;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Info.StockDetail
{
    /// <summary>
    /// Company-news tab of a stock: the news folder of the app's language filtered by the stock code,
    /// twenty a page; an item opens in DetailNewsPage or, when it is a file, downloads and opens.
    /// </summary>
    public class NewsContentViewViewModel : ViewModelBase
    {
        protected readonly IInfoService InfoService;
        protected readonly IPageDialogService DialogService;
        protected readonly string StockCode;
        protected readonly int LanguageId;
        private ObservableCollection<NewsInfo> _newsList;
        private bool _isProcess;
        private bool _isDownLoading;
        private int _selectedPage = 2;
        private bool _canLoadMore = true;

        public NewsContentViewViewModel(INavigationService navigationService, IInfoService infoService,
            IPropertyService propertyService, IPageDialogService dialogService, string stockCode) : base(navigationService)
        {
            InfoService = infoService;
            DialogService = dialogService;
            StockCode = stockCode;
            LanguageId = propertyService.Exists("Language") ? propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
            NewsItemCommand = new DelegateCommand<NewsInfo>(async news => await ClickItemNews(news));
            LoadMoreItemsCommand = new DelegateCommand<object>(LoadMoreItems, list => _canLoadMore);
        }

        public ObservableCollection<NewsInfo> NewsList
        {
            get => _newsList;
            set => SetProperty(ref _newsList, value);
        }

        public bool IsProcess
        {
            get => _isProcess;
            set => SetProperty(ref _isProcess, value);
        }

        public bool IsDownLoading
        {
            get => _isDownLoading;
            set => SetProperty(ref _isDownLoading, value);
        }

        public DelegateCommand<NewsInfo> NewsItemCommand { get; }

        public DelegateCommand<object> LoadMoreItemsCommand { get; }

        /// <summary>The folder of the app's language: 86 (Vietnamese) or 506 (English) for company news.</summary>
        protected virtual string Folder => LanguageId == AppSettings.LanguageVI.Id ? "86" : "506";

        public async Task InitData()
        {
            IsProcess = true;
            NewsList = await GetData("1");
            IsProcess = false;
        }

        public async Task<ObservableCollection<NewsInfo>> GetData(string selectedPage)
        {
            try
            {
                return new ObservableCollection<NewsInfo>(await InfoService.GetNewsAPINewAsync(Folder, "20", selectedPage, StockCode));
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return new ObservableCollection<NewsInfo>();
            }
        }

        private async void LoadMoreItems(object listView)
        {
            var list = listView as SfListView;
            if (list != null)
            {
                list.IsBusy = true;
            }
            var more = await GetData(_selectedPage.ToString());
            if (more.Count == 0)
            {
                _canLoadMore = false;
            }
            else
            {
                foreach (var news in more)
                {
                    NewsList.Add(news);
                }
                _selectedPage++;
            }
            if (list != null)
            {
                list.IsBusy = false;
            }
        }

        private async Task ClickItemNews(NewsInfo news)
        {
            if (news == null)
            {
                return;
            }
            if (news.ClickDownload == "1" && !string.IsNullOrWhiteSpace(news.URL))
            {
                await OpenFile(news);
            }
            else
            {
                await NavigationService.NavigateAsync("DetailNewsPage", new NavigationParameters { { "NewsDetail", news } });
            }
        }

        private async Task OpenFile(NewsInfo news)
        {
            if (IsDownLoading)
            {
                return;
            }
            IsDownLoading = true;
            try
            {
                var fileName = FileNameUrlHelper.GetFileName(news.URL);
                var existing = DependencyService.Get<IHandleFile>().CheckExist(fileName);
                if (!string.IsNullOrWhiteSpace(existing))
                {
                    DependencyService.Get<IHandleFile>().OpenFileExist(existing, fileName);
                }
                else
                {
                    using (var httpClient = new HttpClient())
                    {
                        var content = await httpClient.GetByteArrayAsync(news.URL);
                        DependencyService.Get<IHandleFile>().Open(fileName, content);
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex, new Dictionary<string, string> { { "URL", news.URL } });
                await DialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.HASERRORDOWNLOAD, "OK");
            }
            IsDownLoading = false;
        }
    }
}
