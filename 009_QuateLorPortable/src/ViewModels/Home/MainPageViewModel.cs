/*
 * Builds and drives the home page's menu, notification badges, contact popup and logout. The menu
 * list starts from MenuSettings and goes through FilterMenuProduct, which uses CheckServiceHelper
 * to keep only entries, and sub-entries, whose product rule is registered. SortMenu then puts the
 * user's favorites, kept as a space-separated id string in the property store, right after the
 * first entry. SortMenu runs once on a two-second timer after construction and again when the page
 * is reached with the lost-session refresh parameter. SetMenu switches between this sorted view
 * and an edit view where favorites are toggled. Logout clears stored session and display data,
 * then resets navigation to the login page.
 */
using AutoMapper;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.Database;
using QuateLor.Portable.Services.Notification;
using QuateLor.Portable.ViewModels.Guide;
using QuateLor.Portable.Views;
using QuateLor.Portable.Views.Home;
using QuateLor.Portable.Views.Order;
using Prism;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Linq;
using System.Windows.Input;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Notification;
using QuateLor.Portable.Services.InvestmentAdvisory;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Models.StockGatewayModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using ImTools;


namespace QuateLor.Portable.ViewModels.Home
{
    public class MainPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Always reads the entry at index 3 of the configured contact centers; CallCenter dials
        /// its number.
        /// </summary>
        public ContactCenter ContactCenter => AppSettings.ContactCenters[3];
        public enum TabNumber
        {
            Favorite = 0,
            Market = 1,
            Trading = 2,
            Help = 3
        }
        /// <summary>
        /// Reads the stored "SessionToken" value synchronously through the property service.
        /// </summary>
        private string SessionNo => _propertyService.GetValueAsync<string>("SessionToken");
        /// <summary>
        /// Returns an empty string rather than a missing value when no client code is stored, so
        /// bindings never see a lookup on an absent key.
        /// </summary>
        public string ClientCode
        {
            get
            {
                if (!_propertyService.Exists("ClientCode"))
                {
                    return "";
                }
                return _propertyService.GetValueAsync<string>("ClientCode");
            }
        }
        /// <summary>
        /// Same rule as ClientCode: an empty string when the "ClientName" key is absent.
        /// </summary>
        public string ClientName
        {
            get
            {
                if (!_propertyService.Exists("ClientName"))
                {
                    return "";
                }
                return _propertyService.GetValueAsync<string>("ClientName");
            }
        }

        private bool _isDisplayContactPopup;

        public bool IsDisplayContactPopup
        {
            get => _isDisplayContactPopup;
            set => SetProperty(ref _isDisplayContactPopup, value);
        }

        private CountNotiModel _countNoti;

        public CountNotiModel CountNoti
        {
            get => _countNoti;
            set
            {
                SetProperty(ref _countNoti, value);
            }
        }
        public DelegateCommand LogoutCommand { get; set; }
        public DelegateCommand<string> NavigationCommand { get; private set; }
        public DelegateCommand<string> NavigateToUrlCommand { get; private set; }
        public DelegateCommand CallCenterCommand => new DelegateCommand(CallCenter);
        public ICommand SetMenuCommand { get; set; }
        public ICommand SelectFavoriteCommand { get; set; }
        private readonly INavigationService _navigationService;
        private readonly IAccountService _accountService;
        private readonly IPageDialogService _pageDialogService;
        private readonly IPropertyService _propertyService;
        public readonly ITranslateService _translateService;
        private readonly INotificationService _notificationService;
        private IInvestmentAdvisoryService _investmentAdvisoryService;
        private List<MenuItem> _groupItemMenus;
        private IDatabaseService _databaseService;
        public List<MenuItem> GroupItemMenusList
        {
            get => _groupItemMenus;
            // GetCount and GetCountGuide run as the change callback, so every time a new menu list
            // is assigned, the notification and guide badges are attached to it again. Assigning
            // the same list instance does not re-run them.
            set => SetProperty(ref _groupItemMenus, value, () => { GetCount(); GetCountGuide(); });
        }

        public ICommand NavigationWebViewCommand { get; set; }
        /// <summary>
        /// Builds a fresh badge model that the shared CountNotificationHelper fills through the ref
        /// parameter, then attaches it to the last menu entry whose IdItem is 15. Does nothing
        /// while the menu list is null or empty.
        /// </summary>
        public void GetCount()
        {
            var countNoti = new CountNotiModel();
            CountNotificationHelper.GetInstance().UpdateCountNoti(ref countNoti);
            if (GroupItemMenusList != null && GroupItemMenusList.Any())
            {
                GroupItemMenusList.FindLast(x => x.IdItem == 15).CountNoti = countNoti;
            }
        }
        /// <summary>
        /// Puts the guide badge on the last menu entry with IdItem 19. The count comes from the
        /// "countSeenGuide" preference and defaults to "2" when it was never written; the badge
        /// shows for any value other than "0". Every exception, including a missing entry 19, is
        /// swallowed, so the badge can silently stay unset.
        /// </summary>
        public void GetCountGuide()
        {
            try
            {
                if (GroupItemMenusList != null && GroupItemMenusList.Any())
                {
                    var guideTopUp = GroupItemMenusList.FindLast(x => x.IdItem == 19);
                    string count = Xamarin.Essentials.Preferences.Get("countSeenGuide", "2");

                    guideTopUp.CountNoti = new CountNotiModel()
                    {
                        CountNotification = count,
                        IsCheckCount = count != "0"
                    };
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// One top-level menu entry. It exposes up to six sub-entries through fixed numbered slots
        /// for binding, and it raises change notifications for the derived icon properties whenever
        /// their source flags change.
        /// </summary>
        public class MenuItem : BindableBase
        {
            private bool _expanded;
            private string _icon;
            private CountNotiModel _countNotion;
            private bool _isShow;
            private bool _isShowStatus;
            private List<string> _subItemMenus;
            private bool _isFavorite;
            public long IdItem { get; set; }

            public TabNumber NumberTab { get; set; }
            public string TitleTab { get; set; }

            public bool IsFavorite
            {
                get => _isFavorite;
                set
                {
                    SetProperty(ref _isFavorite, value);
                    // FavoriteIcon is computed from IsFavorite, so the UI must be told to reread
                    // it as well.
                    RaisePropertyChanged("FavoriteIcon");
                }
            }
            public string Rule { get; set; }
            /// <summary>
            /// Fills the numbered slots in list order. A list longer than six keeps the extra
            /// entries only in MSubItemMenus, and a null list throws on Count. CalculatorProperty
            /// runs last because it reads Icon and SubMenu_1, which must already be set.
            /// </summary>
            public MenuItem(long idItem, string titleTab, string icon, string path, string rule, List<SubMenuItem> subItemMenus)
            {
                IdItem = idItem;
                TitleTab = titleTab;
                Icon = icon;
                PathNavigation = path;
                Rule = rule;
                for (var index = 0; index < subItemMenus.Count; index++)
                {

                    switch (index)
                    {
                        case 0:
                            SubMenu_1 = subItemMenus[index];
                            IsShowSub_1 = true;
                            break;
                        case 1:
                            SubMenu_2 = subItemMenus[index];
                            IsShowSub_2 = true;
                            break;
                        case 2:
                            SubMenu_3 = subItemMenus[index];
                            IsShowSub_3 = true;
                            break;
                        case 3:
                            SubMenu_4 = subItemMenus[index];
                            IsShowSub_4 = true;
                            break;
                        case 4:
                            SubMenu_5 = subItemMenus[index];
                            IsShowSub_5 = true;
                            break;
                        case 5:
                            SubMenu_6 = subItemMenus[index];
                            IsShowSub_6 = true;
                            break;
                    }
                }
                MSubItemMenus = subItemMenus;
                CalculatorProperty();
            }
            /// <summary>
            /// Replaces the sub-entries in place. The first loop fills the slots in use, and the
            /// second empties the rest, so no slot keeps an entry from an earlier list. For
            /// example, a list of two shows slots 1 and 2 and nulls and hides slots 3 to 6. The
            /// slot properties raise no change notification, so a view that is already bound sees
            /// these changes only when it reads them again.
            /// </summary>
            public void SetSubMenu(List<SubMenuItem> subItemMenus)
            {
                for (var index = 0; index < subItemMenus.Count; index++)
                {

                    switch (index)
                    {
                        case 0:
                            SubMenu_1 = subItemMenus[index];
                            IsShowSub_1 = true;
                            break;
                        case 1:
                            SubMenu_2 = subItemMenus[index];
                            IsShowSub_2 = true;
                            break;
                        case 2:
                            SubMenu_3 = subItemMenus[index];
                            IsShowSub_3 = true;
                            break;
                        case 3:
                            SubMenu_4 = subItemMenus[index];
                            IsShowSub_4 = true;
                            break;
                        case 4:
                            SubMenu_5 = subItemMenus[index];
                            IsShowSub_5 = true;
                            break;
                        case 5:
                            SubMenu_6 = subItemMenus[index];
                            IsShowSub_6 = true;
                            break;
                    }
                }

                for (var index = subItemMenus.Count; index < 6; index++)
                {
                    switch (index)
                    {
                        case 0:
                            SubMenu_1 = null;
                            IsShowSub_1 = false;
                            break;
                        case 1:
                            SubMenu_2 = null;
                            IsShowSub_2 = false;
                            break;
                        case 2:
                            SubMenu_3 = null;
                            IsShowSub_3 = false;
                            break;
                        case 3:
                            SubMenu_4 = null;
                            IsShowSub_4 = false;
                            break;
                        case 4:
                            SubMenu_5 = null;
                            IsShowSub_5 = false;
                            break;
                        case 5:
                            SubMenu_6 = null;
                            IsShowSub_6 = false;
                            break;
                    }
                }
                MSubItemMenus = subItemMenus;
                CalculatorProperty();
            }
            /// <summary>
            /// Holds the whole sub-entry list, including any entries past the sixth.
            /// FilterMenuProduct reads it back after SetSubMenu to see whether anything survived
            /// filtering.
            /// </summary>
            public List<SubMenuItem> MSubItemMenus { get; set; }
            public bool IsShowSub_1 { get; set; }
            public bool IsShowSub_2 { get; set; }
            public bool IsShowSub_3 { get; set; }
            public bool IsShowSub_4 { get; set; }
            public bool IsShowSub_5 { get; set; }
            public bool IsShowSub_6 { get; set; }
            public SubMenuItem SubMenu_1 { get; set; }
            public SubMenuItem SubMenu_2 { get; set; }
            public SubMenuItem SubMenu_3 { get; set; }
            public SubMenuItem SubMenu_4 { get; set; }
            public SubMenuItem SubMenu_5 { get; set; }
            public SubMenuItem SubMenu_6 { get; set; }
            public bool IsSetMenu { get; set; }

            /// <summary>
            /// Arrow icon for the expand state; the Expanded setter raises a change for this
            /// property.
            /// </summary>
            public string StateIcon
            {
                get
                {
                    if (!Expanded) { return "resource://QuateLor.Portable.Resources.Svg.icon_arrow_down.svg"; }
                    return "resource://QuateLor.Portable.Resources.Svg.icon_arrow_up.svg";
                }
            }

            public string FavoriteIcon
            {
                get
                {
                    if (!IsFavorite) { return "resource://QuateLor.Portable.Resources.Svg.icon_star_gray.svg"; }
                    return "resource://QuateLor.Portable.Resources.Svg.icon_star_green.svg";
                }
            }

            public bool IsShowStatus
            {
                get => _isShowStatus;
                set => SetProperty(ref _isShowStatus, value);
            }

            /// <summary>
            /// A null icon reads as an empty string. CalculatorProperty and SetMenu treat that as a
            /// placeholder entry that is not shown.
            /// </summary>
            public string Icon
            {
                get
                {
                    if (_icon == null)
                    {
                        return "";
                    }
                    return _icon;
                }
                set
                {
                    SetProperty(ref _icon, value);
                }
            }

            public CountNotiModel CountNoti
            {
                get => _countNotion;
                set
                {
                    SetProperty(ref _countNotion, value);
                }
            }

            public List<string> SubItemMenus
            {
                get => _subItemMenus;
                set => SetProperty(ref _subItemMenus, value);
            }

            public string PathNavigation { get; set; }

            /// <summary>
            /// Resets the entry to collapsed with no status marker, then hides it when it has no
            /// icon. A visible entry gets the status marker (IsShowStatus) only when its first
            /// sub-entry slot is filled, that is, when it has at least one sub-entry.
            /// </summary>
            public void CalculatorProperty()
            {
                IsShowStatus = false;
                Expanded = false;
                if (Icon.Equals(""))
                {
                    IsShow = false;
                    return;
                }

                IsShow = true;

                if (SubMenu_1 != null)
                {
                    IsShowStatus = true;
                }
            }

            public bool IsShow
            {
                get => _isShow;
                set => SetProperty(ref _isShow, value);
            }

            public bool Expanded
            {
                get => _expanded;
                set
                {
                    SetProperty(ref _expanded, value);
                    RaisePropertyChanged("StateIcon");
                }
            }

            public bool ShowIconFavorit { get; set; }
            public string DescriptionRule { get; set; }
        }
        /// <summary>
        /// One sub-entry. When ListRule has items, its result decides access and the single Rule
        /// result is discarded; see SelectedSubExe and FilterSubMenuProduct.
        /// </summary>
        public class SubMenuItem : BindableBase
        {
            private string _titleItem;
            public string TitleTab { get; set; }

            public string TitleItem
            {
                get => _titleItem;
                set => SetProperty(ref _titleItem, value);
            }

            public bool IsFavorite { get; set; }
            public List<string> ListRule { get; set; }
            public string Rule { get; set; }
            public string NavigationPath { get; set; }
            public string DescriptionRule { get; set; }
        }

        public MainPageViewModel(
            INavigationService navigationService,
             IInvestmentAdvisoryService investmentAdvisoryService,
             IAccountService accountService, IPageDialogService pageDialogService,
             IPropertyService propertyService, ITranslateService translateService, INotificationService notificationService,
            IDatabaseService databaseService)
            : base(navigationService)
        {
            _databaseService = databaseService;
            _investmentAdvisoryService = investmentAdvisoryService;
            _navigationService = navigationService;
            _accountService = accountService;
            _pageDialogService = pageDialogService;
            _propertyService = propertyService;
            _translateService = translateService;
            _notificationService = notificationService;
            LogoutCommand = new DelegateCommand(async () => await Logout());
            NavigationCommand = new DelegateCommand<string>(async (page) => await NavigateAsync(page));
            SetMenuCommand = new DelegateCommand(async () => await SetMenu());
            SelectFavoriteCommand = new DelegateCommand<MenuItem>(SetFavorite);
            NavigationWebViewCommand = new DelegateCommand(NavigationWebViewExecute);
            _indexFavorite = "";
            ExpandMenuCommand = new DelegateCommand<SubMenuItem>(SelectedSubExe);
            // Builds the menu once, two seconds after construction; returning false keeps the
            // timer from repeating. SortMenu's task is not awaited here, so any exception it
            // raises is not observed by this callback.
            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                SortMenu();
                return false;
            });
        }

        /// <summary>
        /// Rebuilds the menu only when the lost-session refresh key is present. The badges are
        /// reattached on every arrival, and this happens after SortMenu, so a rebuilt list still
        /// ends with fresh counts.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters.ContainsKey(AppSettings.RefreshPageAfterLostSession))
            {
                await SortMenu();
            }
            GetCount();
            GetCountGuide();
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Broadcasts "DisposeChart" on the application object whenever the user leaves this
            // page, so any subscriber can release its chart.
            MessagingCenter.Send((App)PrismApplicationBase.Current, "DisposeChart");

        }
        private async void NavigationWebViewExecute()
        {
            await NavigationService.NavigateAsync("NavigationPage/AccountInfoPage");
        }
        public async Task NavigateAsync(string page)
        {
            await _navigationService.NavigateAsync(page);
        }

        /// <summary>
        /// Flips the popup flag and returns the new state: true means the popup is now shown.
        /// </summary>
        public bool DisplayContactPopup()
        {
            if (IsDisplayContactPopup)
            {
                IsDisplayContactPopup = false;
            }
            else
            {
                IsDisplayContactPopup = true;
            }
            return IsDisplayContactPopup;
        }
        private void CallCenter()
        {
            try
            {
                IsDisplayContactPopup = false;
                // Hides the popup before dialing. If the dialer throws, the popup stays hidden and
                // the error is only reported.
                PhoneDialer.Open(ContactCenter.ContactNumber);
            }
            catch (Exception e)
            {
                // Phone Dialer is not supported on this device.
                CrashesHelper.TrackError(e);
            }
        }

        /// <summary>
        /// Nothing happens unless the user confirms. The stored-property cleanup runs on a worker
        /// thread and ends by saving the properties. The remaining steps run after it in order:
        /// badge and account state reset, device id cleared, navigation, then server logout.
        /// </summary>
        private async Task Logout()
        {
            if (await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.DOYOUWANTTOLOGOUT, AppResources.LOGOUT, AppResources.CANCEL))
            {
                await Task.Run(async () =>
                {
                    // Keeps the client code when "remember login" is on so the login form can
                    // prefill it, but then drops the credential session instead.
                    if (!_propertyService.GetValueAsync<bool>("RememberLogin"))
                    {
                        _propertyService.Remove("ClientCode");
                    }
                    else
                    {
                        DependencyService.Get<ICredentialsService>().DeleteDatacheckSession();
                    }

                    SecureStorage.Remove(AppConstants.AccountConstants.Password);
                    _propertyService.Remove("ClientName");
                    _propertyService.Remove("SessionToken");
                    _propertyService.Remove("IndexesName");
                    _propertyService.Remove(AppSettings.MenuFavorite);
                    _propertyService.Remove("TemplateInfoID");
                    _propertyService.Remove("TemplateInfoCodeList");
                    _propertyService.Remove("TemplateGetInfoName");

                    _propertyService.Remove("IndexesName");
                    _propertyService.Remove("TemplateInfoName");

                    _propertyService.Remove("IsVisibleSellQty4");
                    _propertyService.Remove("IsVisibleAverage");
                    _propertyService.Remove("IsVisibleBuyQty4");
                    _propertyService.Remove("IsVisibleRoom");
                    _propertyService.Remove("IsWatchlistDisplayFull");
                    await _propertyService.SavePropertiesAsync();
                });
                CountNotificationHelper.GetInstance().IsFirstLoginApp = false;
                // The next client's product registrations are fetched anew for the menu.
                AccountHelper.Instance().ClearData();
                await _notificationService.UpdateDeviceID(null);
                NavigationParameters parameterLogout = new NavigationParameters();
                // The leading slash resets the navigation stack, so the user cannot go back to the
                // home page.
                await _navigationService.NavigateAsync("/LoginPage", parameterLogout);
                // The token is read from secure storage before it is removed two lines later,
                // because the server logout call needs it.
                var sessionToken = await SecureStorage.GetAsync(AppConstants.AccountConstants.SessionToken);
                await _accountService.LogOut(sessionToken, "");
                SecureStorage.Remove(AppConstants.AccountConstants.SessionToken);
                SecureStorage.Remove(AppConstants.AccountConstants.Jwt);
                _databaseService.ClearCacheRealm();
            }
        }

        #region Menu

        /// <summary>
        /// Space-separated IdItem strings of the favorite menu entries, in the order they were
        /// added; for example "15 19". Loaded from and saved to the property under
        /// AppSettings.MenuFavorite.
        /// </summary>
        private string _indexFavorite;
        private bool _isSetMenu;
        public ICommand ExpandMenuCommand { get; set; }

        /// <summary>
        /// Opens a sub-entry's page only when it has a navigation path. If it has a rule, an
        /// unregistered product shows the entry's DescriptionRule in an alert, and a LostData
        /// result returns without any message. Any other result navigates. When ListRule is
        /// non-empty, its check replaces the result of the single-rule check.
        /// </summary>
        public async void SelectedSubExe(SubMenuItem item)
        {
            if (item != null && (!string.IsNullOrEmpty(item.NavigationPath) && !item.NavigationPath.Equals("")))
            {
                if (!string.IsNullOrEmpty(item.Rule))
                {
                    var checkProduct = await CheckServiceHelper.Check(item.Rule);
                    if (item.ListRule != null && item.ListRule.Any())
                    {
                        checkProduct = await CheckServiceHelper.Check(item.ListRule);
                    }
                    if (checkProduct == CheckServiceHelper.CheckProductRegister.UnRegister)
                    {
                        await _pageDialogService.DisplayAlertAsync(_translateService.Translate("NOTIFICATION"),
                            item.DescriptionRule, "OK");
                        return;
                    }

                    if (checkProduct == CheckServiceHelper.CheckProductRegister.LostData)
                    {
                        return;
                    }
                }
                
                await NavigateAsync(item.NavigationPath);
            }
        }
        /// <summary>
        /// The "GuidePage" path opens the help URL outside the app instead of navigating. Other
        /// non-empty paths pass through the same rule gate as sub-entries, except that no ListRule
        /// is consulted. IsResetWebView is set just before navigating.
        /// </summary>
        public async void SelectedExe(MenuItem group)
        {
            if (group != null)
            {
                if (group.PathNavigation.Equals("GuidePage"))
                {
                    Device.OpenUri(new Uri(AppSettings.HelpUrl));
                }
                else if (!group.PathNavigation.Equals("") && !string.IsNullOrEmpty(group.PathNavigation))
                {
                    if (!string.IsNullOrEmpty(group.Rule))
                    {
                        var checkProduct = await CheckServiceHelper.Check(group.Rule);
                        if (checkProduct == CheckServiceHelper.CheckProductRegister.UnRegister)
                        {
                            await _pageDialogService.DisplayAlertAsync(_translateService.Translate("NOTIFICATION"), group.DescriptionRule, "OK");
                            return;
                        }
                        
                        if (checkProduct == CheckServiceHelper.CheckProductRegister.LostData)
                        {
                            return;
                        }
                    }

                    App.IsResetWebView = true;
                    await NavigateAsync(group.PathNavigation);
                }
            }
        }

        /// <summary>
        /// With saved favorites, the first entry of the filtered list stays on top, favorites
        /// follow in their stored order, and the rest keep their order. For example, favorites "19
        /// 15" turn [A, m15, m7, m19] into [A, m19, m15, m7]. Favorite ids absent from the filtered
        /// list are skipped. Without favorites, the first raw entry is removed before filtering
        /// instead. Assigning the list re-runs the badge setup through the property setter.
        /// </summary>
        private async Task SortMenu()
        {
            var groupItemMenusList = new List<MenuItem>();
            _indexFavorite = _propertyService.GetValueAsync<string>(AppSettings.MenuFavorite);
            if (!string.IsNullOrEmpty(_indexFavorite))
            {
                var groupTemp = MenuSettings.GetGroupItemMenusList(_translateService);
                groupTemp = await FilterMenuProduct(groupTemp);
                groupItemMenusList.Add(groupTemp[0]);
                groupTemp.RemoveAt(0);
                foreach (var item in ConvertToArrayLong(_indexFavorite))
                {
                    // Ids are compared as strings, matching the format of the stored favorite
                    // string.
                    var favoriteMenu = groupTemp.Where(x => (x.IdItem.ToString() ?? "") == item);
                    if (favoriteMenu.Any())
                    {
                        groupItemMenusList.Add(favoriteMenu.First());
                        groupTemp.Remove(favoriteMenu.First());
                    }
                }

                foreach (var item in groupTemp)
                {
                    groupItemMenusList.Add(item);
                }

                GroupItemMenusList = groupItemMenusList;
            }
            else
            {
                groupItemMenusList = MenuSettings.GetGroupItemMenusList(_translateService);
                groupItemMenusList.RemoveAt(0);
                groupItemMenusList = await FilterMenuProduct(groupItemMenusList);
                GroupItemMenusList = groupItemMenusList;
            }
        }

        /// <summary>
        /// Toggles the entry's id in the favorite string and persists it at once. A null result
        /// from the search means the id is not yet a favorite. The on-screen order changes only
        /// when SortMenu runs again.
        /// </summary>
        private async void SetFavorite(MenuItem e)
        {

            var favoriteMenu = ConvertToArrayLong(_indexFavorite).FindFirst(x => x == (e.IdItem.ToString() ?? ""));
            if (favoriteMenu != null)
            {
                DeleteItemArray(favoriteMenu);
                e.IsFavorite = false;
            }
            else
            {
                AddItemArray(e.IdItem.ToString() ?? "");
                e.IsFavorite = true;
            }
            _propertyService.SetValue(AppSettings.MenuFavorite, _indexFavorite);
            await _propertyService.SavePropertiesAsync();
        }

        /// <summary>
        /// Toggles edit mode. Entering it builds a filtered list without the first raw entry, in
        /// default order, and marks the visible entries as favorites or not for the star icons. The
        /// list is assigned on the main thread because the work before it awaits service calls.
        /// Leaving edit mode rebuilds the sorted view with SortMenu before clearing the flag.
        /// </summary>
        private async Task SetMenu()
        {
            if (IsSetMenu == false)
            {
                var groupItemMenusList = MenuSettings.GetGroupItemMenusList(_translateService);
                groupItemMenusList.RemoveAt(0);
                groupItemMenusList = await FilterMenuProduct(groupItemMenusList);
                _indexFavorite = _propertyService.GetValueAsync<string>(AppSettings.MenuFavorite);
                var favorite = new List<string>();
                if (!string.IsNullOrEmpty(_indexFavorite))
                {
                    favorite = ConvertToArrayLong(_indexFavorite);
                }

                foreach (var item in groupItemMenusList)
                {
                    // Icon-less entries are placeholders, so they are neither flagged for edit
                    // mode nor marked as favorites.
                    if (!string.IsNullOrEmpty(item.Icon))
                    {
                        item.IsShowStatus = false;
                        item.IsSetMenu = true;
                        foreach (var s in favorite)
                        {
                            if (s == (item.IdItem.ToString() ?? ""))
                            {
                                item.IsFavorite = true;
                            }
                        }
                    }
                }
                IsSetMenu = true;
                Device.BeginInvokeOnMainThread(() =>
                {
                    GroupItemMenusList = groupItemMenusList;
                });
            }
            else
            {
                await SortMenu();
                IsSetMenu = false;
            }
        }

        /// <summary>
        /// Re-checks the investment advisory status against the current list and repoints entry 29
        /// to the advisor page when the service reports true. This is the same change
        /// FilterMenuProduct makes while building the list.
        /// </summary>
        public async void CheckMyAdvisorPage()
        {
            if (GroupItemMenusList != null && GroupItemMenusList.Any())
            {
                var checkInvestmentAdvisory = await _investmentAdvisoryService.GetCheckInvestmentAdvisory();
                var menuItem = GroupItemMenusList.FirstOrDefault(x => x.IdItem == 29);
                if (menuItem != null && menuItem.TitleTab != null && (checkInvestmentAdvisory != null && checkInvestmentAdvisory.Data))
                {
                    menuItem.Icon = "resource://QuateLor.Portable.Resources.Svg.icon_my_advisory.svg";
                    menuItem.TitleTab = AppResources._1111191;
                    menuItem.PathNavigation = "NavigationPage/MyAdvisorPage";
                }
            }
        }
        /// <summary>
        /// Entry 29 is switched to the advisor page first, when the service says so. An entry that
        /// had sub-entries is dropped when none survive filtering; the continue skips its own rule
        /// check. Otherwise, an entry with a rule is kept only on a Register result, and an entry
        /// without a rule is always kept. Only one advisory check is made per call.
        /// </summary>
        private async Task<List<MenuItem>> FilterMenuProduct(List<MenuItem> list)
        {
            CheckServiceHelper.CheckProductRegister checkProduct = CheckServiceHelper.CheckProductRegister.UnRegister;
            var listFilter = new List<MenuItem>();
            var investment = await _investmentAdvisoryService.GetCheckInvestmentAdvisory();
            foreach (var item in list)
            {
                if (item.IdItem == 29)
                {
                    if (investment != null && investment.Data)
                    {
                        item.Icon = "resource://QuateLor.Portable.Resources.Svg.icon_my_advisory.svg";
                        item.TitleTab = AppResources._1111191;
                        item.PathNavigation = "NavigationPage/MyAdvisorPage";
                    }
                }
                #region Ksmenu
                if (item.MSubItemMenus != null && item.MSubItemMenus.Any())
                {
                    // SetSubMenu also replaces MSubItemMenus with the filtered list, so the
                    // emptiness check below sees what remains after filtering.
                    item.SetSubMenu(await FilterSubMenuProduct(item.MSubItemMenus));
                    if (!item.MSubItemMenus.Any())
                    {
                        continue;
                    }
                }
                #endregion
                if (!string.IsNullOrEmpty(item.Rule))
                {
                    checkProduct = await CheckServiceHelper.Check(item.Rule);
                    if (checkProduct == CheckServiceHelper.CheckProductRegister.Register)
                    {
                        listFilter.Add(item);
                    }
                }
                else
                {
                    listFilter.Add(item);
                }
            }
            return listFilter;
        }

        /// <summary>
        /// Keeps sub-entries without a rule, and those whose check returns Register. As in
        /// SelectedSubExe, a non-empty ListRule overrides the single Rule result.
        /// </summary>
        private async Task<List<SubMenuItem>> FilterSubMenuProduct(List<SubMenuItem> list)
        {
            CheckServiceHelper.CheckProductRegister checkProduct = CheckServiceHelper.CheckProductRegister.UnRegister;
            var filterSubMenu = new List<SubMenuItem>();

            foreach (var item in list)
            {
                if (!string.IsNullOrEmpty(item.Rule))
                {
                    checkProduct = await CheckServiceHelper.Check(item.Rule);
                    if (item.ListRule != null && item.ListRule.Any())
                    {
                        checkProduct = await CheckServiceHelper.Check(item.ListRule);
                    }

                    if (checkProduct == CheckServiceHelper.CheckProductRegister.Register)
                    {
                        filterSubMenu.Add(item);
                    }
                }
                else
                {
                    filterSubMenu.Add(item);
                }
            }
            return filterSubMenu;
        }


        /// <summary>
        /// Despite the name, returns the id strings split on single spaces. Null gives an empty
        /// list, and an empty string gives one empty element, which matches no id.
        /// </summary>
        private List<string> ConvertToArrayLong(string array)
        {
            if (array == null) return new List<string>();
            return array.Split(' ').ToList();
        }

        /// <summary>
        /// Appends with a single space separator. The first id is stored without a leading space.
        /// </summary>
        private void AddItemArray(string item)
        {
            if (string.IsNullOrEmpty(_indexFavorite))
            {
                _indexFavorite = item;
            }
            else
            {
                _indexFavorite = _indexFavorite + " " + item;
            }
        }

        /// <summary>
        /// Trims, splits and rejoins the remaining ids with single spaces, so deleting "19" from
        /// "15 19 7" gives "15 7". An empty string is left as it is.
        /// </summary>
        private void DeleteItemArray(string item)
        {
            if (!string.IsNullOrEmpty(_indexFavorite))
            {
                var array = _indexFavorite.Trim().Split(' ');

                for (var i = 0; i < array.Length; i++)
                {
                    if (array[i] == item)
                    {
                        array = array.RemoveAt(i);
                    }
                }
                var temp = "";
                foreach (var item2 in array)
                {
                    temp = temp + " " + item2;
                }
                _indexFavorite = temp.Trim();
            }
        }

        /// <summary>
        /// True while the menu is in favorite-edit mode; SetMenu reads it to decide which direction
        /// to toggle.
        /// </summary>
        public bool IsSetMenu { get => _isSetMenu; set => SetProperty(ref _isSetMenu, value); }
        #endregion
        /// <summary>
        /// Tries to launch the app at the configured URL and opens the store only when launching
        /// reports failure.
        /// </summary>
        public async void ChangeApp()
        {
            if (!(await DependencyService.Get<IAppHandler>().LaunchApp(AppConstants.ChangeApp.Url))) await DependencyService.Get<IAppHandler>().LaunchStore();

        }
    }
}
