/*
 * Shows the user's notifications as a paged list that can be refreshed and updated live, and opens
 * the target of a tapped notification as an in-app page, a browser or another app. GetListNoti
 * runs on arrival and caches every stored notification in _allNoti, showing the first page in
 * ListNoti. LoadMoreNoti appends further pages from that cache, and UpDateNoti inserts
 * notifications newer than _maxScheduleDate at the top. IsLoadViewNoti is the shared busy flag:
 * Initialize raises it, GetListNoti clears it, and taps and load-more requests are ignored while
 * it is set. Arriving or receiving new items marks all notifications read on the server, and
 * leaving marks the cached unread ones read locally.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Notification;
using QuateLor.Portable.Services.Database;
using QuateLor.Portable.Services.DateTimes;
using QuateLor.Portable.Services.Notification;
using QuateLor.Portable.Services.PushQuoteService;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace QuateLor.Portable.ViewModels.Notification
{
    public class NotiPageViewModel : ViewModelBase
    {
        private IDateTimeService _dateTimeService;
        private IMarketStatusService _marketStatusService;
        private ICredentialsService _credentialsService;
        private IPageDialogService _pageDialogService;
        private IDatabaseService _databaseService;
        private readonly INavigationService _navigationService;
        private readonly INotificationService _notificationService;
        private ObservableCollection<NotiModelExtension> _listNoti;
        private IEnumerable<NotiModelExtension> _allNoti;
        /// <summary>
        /// Number of cached items already shown, which is also the skip offset for the next page;
        /// it grows by _numberItemPage on each load-more.
        /// </summary>
        private int _numberLoadMore = 20;
        private int _numberItemPage = 20;
        /// <summary>
        /// Total item count of _allNoti, used to stop paging once _numberLoadMore passes it.
        /// </summary>
        private int _countData;
        /// <summary>
        /// Lower bound passed to GetNotiList so that only later notifications are fetched; taken
        /// from the first shown item, then from the newest received one.
        /// </summary>
        private long _maxScheduleDate;
        private bool _hasNavigationBar;
        public bool HasNavigationBar
        {
            get { return _hasNavigationBar; }
            set { SetProperty(ref _hasNavigationBar, value); }
        }

        private string Idstring;
        public ObservableCollection<NotiModelExtension> ListNoti
        {
            get => _listNoti;
            set => SetProperty(ref _listNoti, value);
        }
        public DelegateCommand MenuBackCommand { get; set; }
        public DelegateCommand<NotiModelExtension> ShowMaxLineLabelCommand { get; set; }
        public int CurrentLanguageId { get; set; }
        private bool _isRefreshing;
        private IPropertyService _propertyService;
        private bool _isLoadViewNoti;
        public bool IsLoadViewNoti
        {
            get { return _isLoadViewNoti; }
            set { SetProperty(ref _isLoadViewNoti, value); }
        }

        private bool _isRefreshNoti;
        public bool IsRefreshNoti
        {
            get { return _isRefreshNoti; }
            set { SetProperty(ref _isRefreshNoti, value); }
        }

        public ICommand LoadMoreCommand { get; set; }
        public ICommand RefreshDataNotiCommand { get; set; }
        public ICommand DetailNotificationCommand { get; set; }
        public DelegateCommand MenuSetCommand { get; set; }
        
        public NotiPageViewModel(INavigationService navigationService, IDatabaseService databaseService, IPropertyService propertyService,
        INotificationService notificationService, IPageDialogService pageDialogService, ICredentialsService credentialsService,
         IMarketStatusService marketStatusService, IDateTimeService dateTimeService) : base(navigationService) 
         {
            _dateTimeService = dateTimeService;
            _marketStatusService = marketStatusService;
            _credentialsService = credentialsService;
            _pageDialogService = pageDialogService;
            _propertyService = propertyService;
            _databaseService = databaseService;
            _navigationService = navigationService;
            _notificationService = notificationService;
            MenuBackCommand = new DelegateCommand(async () => await MenuBack());
            ShowMaxLineLabelCommand = new DelegateCommand<NotiModelExtension>(async obj => await ShowMaxLineLabel(obj));
            // Uses the stored "Language" property when one exists, otherwise
            // AppSettings.LanguageVI.
            CurrentLanguageId = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
            RefreshDataNotiCommand = new DelegateCommand(async () =>  await RefreshDataNoti());
            MenuSetCommand = new DelegateCommand(MenuSetClick);
            LoadMoreCommand = new Command(async () => await LoadMore());
            DetailNotificationCommand = new Command<NotiModelExtension>(DetailNotification);
        }

        async void MenuSetClick()
        {
            await _navigationService.NavigateAsync("SettingNotiPage");
        }
        
        /// <summary>
        /// Ignores the tap while IsLoadViewNoti is set, and the finally block clears the flag so
        /// later taps work even after a failure. Types not matched by any case below do nothing.
        /// </summary>
        async void DetailNotification(NotiModelExtension obj)
        {
            try
            {
                if (IsLoadViewNoti)
                {
                    return;
                }

                IsLoadViewNoti = true;
                if (obj != null)
                {
                    // URL-type notifications open the system browser, but only when
                    // IsShowIconNavigationNoti is set; otherwise the tap has no effect.
                    if (AppConstants.TradingConstants.NotiTypeHasUrl.Contains(obj.Type))
                    {
                        if (obj.IsShowIconNavigationNoti)
                        {
                            await Browser.OpenAsync(obj.Url, BrowserLaunchMode.SystemPreferred);
                        }
                    }
                    else
                    {
                        DateTime scheduleDate = obj.ScheduleDateTmp.Date;
                        var type = obj.Type.ToEnum<NotificationType>();
                        if (obj.TargetApp == "TRADE")
                        {
                            NavigationParameters parameters= new NavigationParameters();
                            // Every trading page gets the notification's schedule date as a
                            // day-first string, e.g. 5 March 2024 becomes "05/03/2024".
                            parameters.Add(AppConstants.TradingConstants.NotificationParameter, scheduleDate.ToString("dd/MM/yyyy"));
                         
                            // Compares with the device clock, while the Ezstoploss case below
                            // checks against server time through CheckWorkDayHelper.
                            bool todayNoti = DateTime.Now.Date == scheduleDate;
                            switch (type)
                            {
                                case NotificationType.SuccessfulOrderMatching:
                                    parameters.Add("page", 1);
                                    if (todayNoti)
                                    {
                                        await _navigationService.NavigateAsync("NavigationPage/TodayOrdersPage", parameters, true, true);
                                    }
                                    else
                                    {
                                        await _navigationService.NavigateAsync("NavigationPage/OrderHistoryPage", parameters, true, true);
                                    }
                                    break;
                                case NotificationType.BalanceAtTheBeginningOfTheDay:
                                    await _navigationService.NavigateAsync("NavigationPage/ReportAssetPage", parameters, true, true);
                                    break;
                                
                                case NotificationType.PayMoneyTra:
                                    parameters.Add("page", "2");
                                    await _navigationService.NavigateAsync("NavigationPage/ReportAssetPage", parameters, true, true);
                                    break;
                                case NotificationType.SuccessfulOrderEzstoploss:
                                    parameters.Add("page", "0");
                                    var sysTime = await _dateTimeService.GetSystemTime();
                                    if (CheckWorkDayHelper.CheckWorkDateNoti(obj.ScheduleDateTmp, sysTime))
                                    {
                                        await _navigationService.NavigateAsync("NavigationPage/TodayOrdersPage", parameters, true, true);
                                    }
                                    else
                                    {
                                        await _navigationService.NavigateAsync("NavigationPage/OrderHistoryPage", parameters, true, true);
                                    }
                                    break;
                                case NotificationType.FailOrderEzstoploss:
                                    parameters.Add("page", "1");
                                    (Application.Current as App).IsNotiFailEzstoploss = true;
                                    await _navigationService.NavigateAsync("NavigationPage/ConditionalOrderPage", parameters, true, true);
                                    break;
                                case NotificationType.WithdrawMoneyTra:
                                    parameters.Add("page", "2");
                                    await _navigationService.NavigateAsync("NavigationPage/ReportAssetPage", parameters, true, true);
                                    break;
                                case NotificationType.InvestmentReport:
                                    // Appends "&device=mobile" to the report URL and navigates
                                    // without the NavigationPage prefix.
                                    parameters.Add(AppConstants.TradingConstants.OpenUrlReport, obj.Url + "&device=mobile");
                                    await NavigationService.NavigateAsync("InvestmentReportPage", parameters);
                                    break;
                            }
                        }
                        else
                        {
                            switch (type)
                            {
                                case NotificationType.SuccessfulOrderMatching:
                                case NotificationType.BalanceAtTheBeginningOfTheDay:
                                case NotificationType.PayMoneyFu:
                                case NotificationType.WithdrawMoneyFu:
                                    // Saved payload is "type+expiry+date": the type name, the
                                    // ticks of now plus 20 seconds, and the ticks of the schedule
                                    // date, joined with '+'. It is saved before the other app is
                                    // launched.
                                    string datas = $"{type}+{(DateTime.Now + TimeSpan.FromSeconds(20)).Ticks}+{scheduleDate.Ticks}";
                                    _credentialsService.SaveNotiFu(datas);
                                    bool successAppOpened =
                                        await DependencyService.Get<IAppHandler>().LaunchApp(AppConstants.ChangeApp.Url);
                                    // When the other app cannot be launched, the store is opened
                                    // instead.
                                    if (!successAppOpened)
                                    {
                                        await DependencyService.Get<IAppHandler>().LaunchStore();
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            finally
            {
                IsLoadViewNoti = false;
            }
        }

        private async Task LoadMore()
        {
            // Shares the busy flag with DetailNotification, so a load-more request is dropped
            // while a tap or the first load is still running.
            if (IsLoadViewNoti)
            {
                return;
            }
            IsLoadViewNoti = true;
            LoadMoreNoti();
            IsLoadViewNoti = false;
        }
        
        private async Task RefreshDataNoti()
        {
            try
            {
                // _isRefreshing drops overlapping refreshes, while IsRefreshNoti is cleared at the
                // end either way so the pull indicator stops.
                if (!_isRefreshing)
                {
                    _isRefreshing = true;
                    DateHelper.DateTimeNow = await _dateTimeService.GetSystemTime();
                    var checkUpdate = await _databaseService.UpdateNotification();
                    if (checkUpdate)
                    {
                        _allNoti = await _databaseService.GetAllNotifycation();
                        if (_allNoti != null && _allNoti.Any())
                        {
                            _countData = _allNoti.Count();
                            ObservableCollection<NotiModelExtension> notifications =
                                new ObservableCollection<NotiModelExtension>(_allNoti.Take(_numberLoadMore));
                            ListNoti = notifications;
                            _maxScheduleDate = DateHelper.ConvertStringToEpochTime(ListNoti[0].ScheduleDate);
                        }
                    }

                    _isRefreshing = false;
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                _isRefreshing = false;
            }

            IsRefreshNoti = false;
        }

        /// <summary>
        /// Toggles between 2 lines and 9999 (effectively unlimited); any value other than 2 becomes
        /// 2.
        /// </summary>
        private Task ShowMaxLineLabel(NotiModelExtension noti)
        {
            if (noti != null) noti.MaxLinesLabelSubContent = noti.MaxLinesLabelSubContent == 2 ? 9999 : 2;
            return Task.FromResult(0);
        }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            await GetListNoti();
            // Unsubscribe removes the handler registered in Initialize, so only one handler
            // remains for received notifications.
            MessagingCenter.Unsubscribe<App>(this, AppConstants.ParameterConstants.ReceivedNotification);
            MessagingCenter.Subscribe<App>(this, AppConstants.ParameterConstants.ReceivedNotification, async sender => await UpDateNoti());
            // Marks all notifications read on the server after the list loads, then resets the
            // unread counter.
            await UpdateStatusNotiDBServer();
            CountNotificationHelper.GetInstance().ResetCountNoti();
        }
        
        public override void Initialize(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            HasNavigationBar = true;
            // Hides the navigation bar when the page is opened with the overview parameter.
            if (parameters.ContainsKey(AppConstants.TradingConstants.OverViewParameter))
            {
                HasNavigationBar = false;
            }
            // App.IsNotiPage stays true while this page is shown and is cleared in
            // OnNavigatedFrom.
            App.IsNotiPage = true;
            // Raises the busy flag until GetListNoti finishes, so taps and load-more are ignored
            // during the first load.
            if (!IsLoadViewNoti)
            {
                IsLoadViewNoti = true;
            }

            MessagingCenter.Subscribe<App>(this, AppConstants.ParameterConstants.ReceivedNotification, async sender => await UpDateNoti());
        }

        public override async void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            MessagingCenter.Unsubscribe<App>(this, AppConstants.ParameterConstants.ReceivedNotification);
            // Only items in _allNoti are marked read locally; items inserted by UpDateNoti are not
            // added to that cache.
            await UpdateStatusNotiDBRealm();
            App.IsNotiPage = false;
        }

        private async Task UpDateNoti()
        {
            try
            {
                DateHelper.DateTimeNow = await _dateTimeService.GetSystemTime();
                IEnumerable<NotiModelExtension> listNotiDb =
                    await _notificationService.GetNotiList(_maxScheduleDate);
                if (listNotiDb != null && listNotiDb.Any())
                {
                    // The newest ScheduleDateTmp among the received items becomes the new lower
                    // bound, so the next fetch skips them.
                    _maxScheduleDate =
                        DateHelper.ConvertStringToEpochTime(listNotiDb.Max(x => x.ScheduleDateTmp).ToString());
                    // Inserting in ascending order at index 0 leaves the newest item first, e.g.
                    // 10:00 is inserted and then 10:05 is placed above it.
                    foreach (var item in listNotiDb.OrderBy(x => x.ScheduleDateTmp))
                    {
                        // The inserts are marshalled to the main thread because ListNoti is the
                        // UI-bound collection.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            ListNoti.Insert(0, item);
                        });
                    }

                    await UpdateStatusNotiDBServer();
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }
        private async Task UpdateStatusNotiDBRealm()
        {
            try
            {
                if (_allNoti != null && _allNoti.Any())
                {
                    // ReadStatus "0" selects the unread items, which are passed to the database
                    // service.
                    IEnumerable<NotiModelExtension> listUnread = _allNoti.Where(x => string.Equals(x.ReadStatus,
                            "0"));
                    if (listUnread!= null && listUnread.Any())
                    {
                        await _databaseService.UpdateStatusNotification(listUnread);
                    }
                }
            }
            catch(Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }
        private async Task UpdateStatusNotiDBServer()
        {
            try
            {
                await _notificationService.UpdateNotiStatus("ALL");
            }
            catch(Exception e)
            {
                CrashesHelper.TrackError(e);
            }
        }

        public async Task MenuBack()
        {
            await _navigationService.GoBackAsync();
        }

        private Task LoadMoreNoti()
        {
            // Example with 45 cached items: offset 20 adds items 20–39 and sets the offset to 40,
            // then adds items 40–44 and sets it to 60, after which 60 > 45 stops further paging.
            if (_allNoti != null && _allNoti.Any())
            {
                if (_numberLoadMore > _countData)
                {
                    return null;
                }

                _allNoti.Skip(_numberLoadMore).Take(_numberItemPage).ToList()
                    .ForEach(x => ListNoti.Add(x));
                _numberLoadMore += _numberItemPage;
            }

            return null;
        }

        private async Task GetListNoti()
        {
            try
            {
                DateHelper.DateTimeNow = await _dateTimeService.GetSystemTime();
                // The cache is reloaded only when UpdateNotification reports true; otherwise any
                // earlier ListNoti is kept.
                var checkUpdate = await _databaseService.UpdateNotification();
                if (checkUpdate)
                {
                    _allNoti = await _databaseService.GetAllNotifycation();
                    if (_allNoti != null && _allNoti.Any())
                    {
                        ObservableCollection<NotiModelExtension> notifications =
                            new ObservableCollection<NotiModelExtension>(_allNoti.Take(_numberLoadMore));
                        ListNoti = notifications;
                        _countData = _allNoti.Count();
                    }
                }

                // With no items, an empty collection is bound so the view never gets a null list.
                if (ListNoti != null && ListNoti.Any())
                {
                    _maxScheduleDate = DateHelper.ConvertStringToEpochTime(ListNoti[0].ScheduleDate);
                }
                else
                {
                    ListNoti = new ObservableCollection<NotiModelExtension>();
                }
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                ListNoti = new ObservableCollection<NotiModelExtension>();
            }
            finally
            {
                // Clears the busy flag raised in Initialize, whether or not loading succeeded.
                IsLoadViewNoti = false;
            }
        }
    }
}
