using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using Com.OneSignal.Abstractions;
using Prism;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Plugin.Popups;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Infrastructure;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using QuateLor.Portable.Services.Cache;
using QuateLor.Portable.Services.Database;
using QuateLor.Portable.Services.DateTimes;
using QuateLor.Portable.Services.Notification;
using QuateLor.Portable.Services.Report;
using QuateLor.Portable.Services.Transfer;
using QuateLor.Portable.Services.RequestProvider;
using QuateLor.Portable.Services.RestApiService;
using QuateLor.Portable.Services.UpdateSystem;
using QuateLor.Portable.Services.Version;
using QuateLor.Portable.ViewModels.Global;
using QuateLor.Portable.ViewModels.Login;
using QuateLor.Portable.Views;
using QuateLor.Portable.Views.Global;
using QuateLor.Portable.Views.Login;
using Xamarin.Forms;

namespace QuateLor.Portable
{
    public partial class App : Prism.DryIoc.PrismApplication
    {
        public static double DisplayScreenWidth;
        public static double DisplayScreenHeight;
        public static bool IsLandscapePageSleep;
        public static bool IsViewHorizontalPage;
        public static bool IsHidden;
        public static bool IsActiveReportAssetPage;
        public static bool IsActiveTodayOrdersPage;
        public static bool IsActiveHistoryTransfersPage;
        public static bool IsShowStockDetail;
        public static bool IsNotiPage;
        public static bool IsResetWebView;

        /// <summary>Payload of the push notification that opened the app, until the overview handles it.</summary>
        public static Dictionary<string, object> DataNotification;

        /// <summary>OneSignal player id, sent in the user agent at log-in.</summary>
        public static string DeviceIdPlayer;

        public static CookieCollection CookieCollection;

        public static string AppVersion => Xamarin.Essentials.AppInfo.VersionString;

        public CurrentPage Page;
        public Page CurrentShowPage;
        public bool IsAppInit;
        public bool IsWatchlist;
        public bool IsFirstOpenGuide;
        public bool IsNotiFailEzstoploss;

        public App(IPlatformInitializer initializer) : base(initializer)
        {
        }

        /// <summary>True while the app is in the foreground.</summary>
        public static bool ISFORE()
        {
            return !IsHidden;
        }

        protected override async void OnInitialized()
        {
            InitializeComponent();
            IsAppInit = true;
            Microsoft.AppCenter.AppCenter.Start(AppCenterConfigurations.AndroidAppSecrect, typeof(Microsoft.AppCenter.Crashes.Crashes), typeof(Microsoft.AppCenter.Analytics.Analytics));
            // The push service: a push received while the app runs refreshes the notifications page, an opened one opens it.
            Com.OneSignal.OneSignal.Start(notification => MessagingCenter.Send(this, ParameterConstants.ReceivedNotification), NotificationOpened);
            DeviceIdPlayer = Com.OneSignal.OneSignal.PlayerId;
            AppResources.Culture = LanguageHelper.CurrentCulture();
            Xamarin.Essentials.Connectivity.ConnectivityChanged += OnConnectivityChanged;
            await NavigationService.NavigateAsync("/LoginPage");
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterPopupNavigationService();
            containerRegistry.RegisterSingleton<IPropertyService, PropertyService>();
            containerRegistry.RegisterSingleton<ITranslateService, TranslateService>();
            containerRegistry.RegisterSingleton<IRequestProvider, RequestProvider>();
            containerRegistry.RegisterSingleton<IRestSharpProvider, RestSharpProvider>();
            containerRegistry.RegisterSingleton<IInfoService, InfoService>();
            containerRegistry.RegisterSingleton<IAccountService, AccountService>();
            containerRegistry.RegisterSingleton<ICacheService, CacheService>();
            containerRegistry.RegisterSingleton<INotificationService, NotificationService>();
            containerRegistry.RegisterSingleton<ICacheUpdateSystemService, CacheUpdateSystemService>();
            containerRegistry.RegisterSingleton<IVersionService, VersionService>();
            containerRegistry.RegisterSingleton<IDateTimeService, DateTimeService>();
            containerRegistry.RegisterSingleton<IDatabaseService, DatabaseService>();
            containerRegistry.RegisterSingleton<IReportService, ReportService>();
            containerRegistry.RegisterSingleton<ITransferService, TransferService>();
            containerRegistry.RegisterInstance(DependencyService.Get<DependencyServices.ICredentialsService>());

            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.RegisterForNavigation<LoginPage, LoginPageViewModel>();
            containerRegistry.RegisterForNavigation<ChangePassFirstPage2, ChangePassFirstPage2ViewModel>();
            containerRegistry.RegisterForNavigation<ChangePassWordFirstPage, ChangePassWordFirstPageViewModel>();
            containerRegistry.RegisterForNavigation<UpdateAppPage, UpdateAppPageViewModel>();
            containerRegistry.RegisterForNavigation<UpdateSystemPopupPage, UpdateSystemPopupPageViewModel>();
            containerRegistry.RegisterForNavigation<NetworkErrorPopupPage, NetworkErrorPopupPageViewModel>();

            RegisterMain(containerRegistry);
            RegisterMenu(containerRegistry);
            RegisterMarket(containerRegistry);
            RegisterStockDetail(containerRegistry);
            RegisterNews(containerRegistry);
            RegisterOrders(containerRegistry);
            RegisterConditionalOrders(containerRegistry);
            RegisterTransfer(containerRegistry);
            RegisterMargin(containerRegistry);
            RegisterCustody(containerRegistry);
            RegisterReports(containerRegistry);
        }

        private async void OnConnectivityChanged(object sender, Xamarin.Essentials.ConnectivityChangedEventArgs e)
        {
            if (NetworkStateMonitor.NetworkIsReady())
                await NavigationService.ClearPopupStackAsync();
            else
                await NavigationService.NavigateAsync("NetworkErrorPopupPage");
        }

        // Each area's pages are registered in a file of its own (App.<Area>.cs).
        partial void RegisterMain(IContainerRegistry containerRegistry);
        partial void RegisterMenu(IContainerRegistry containerRegistry);
        partial void RegisterMarket(IContainerRegistry containerRegistry);
        partial void RegisterStockDetail(IContainerRegistry containerRegistry);
        partial void RegisterNews(IContainerRegistry containerRegistry);
        partial void RegisterOrders(IContainerRegistry containerRegistry);
        partial void RegisterConditionalOrders(IContainerRegistry containerRegistry);
        partial void RegisterTransfer(IContainerRegistry containerRegistry);
        partial void RegisterMargin(IContainerRegistry containerRegistry);
        partial void RegisterCustody(IContainerRegistry containerRegistry);
        partial void RegisterReports(IContainerRegistry containerRegistry);

        protected override void OnSleep()
        {
            IsHidden = true;
            base.OnSleep();
        }

        protected override void OnResume()
        {
            IsHidden = false;
            base.OnResume();
        }

        /// <summary>The gateway ended the session: back to log-in.</summary>
        public async Task NavigationLogin()
        {
            await NavigationService.NavigateAsync("/LoginPage", new Prism.Navigation.NavigationParameters
            {
                { NavigationParameter.IsSessionExpired, true }
            });
        }

        /// <summary>The gateway requires a new password before anything else.</summary>
        public async Task NavigationChangePwPage()
        {
            await NavigationService.NavigateAsync("/ChangePassWordFirstPage");
        }

        /// <summary>The gateway announced maintenance.</summary>
        public async Task DisplayPopupShovel(UpdateSystemDto updateSystem)
        {
            await UpdateSystemHelper.DisplayPopupShovel(NavigationService, updateSystem);
        }

        /// <summary>A push notification was opened: the overview opens the notifications page.</summary>
        public void NotificationOpened(OSNotificationOpenedResult result)
        {
            DataNotification = result?.notification?.payload?.additionalData;
            MessagingCenter.Send(this, ParameterConstants.OpenNotiPage);
        }
    }
}
