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
using QuateLor.Portable.ViewModels.Home;
using QuateLor.Portable.ViewModels.Login;
using QuateLor.Portable.Views;
using QuateLor.Portable.Views.Global;
using QuateLor.Portable.Views.Home;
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
        public bool IsNotiFailEvberel;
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
            containerRegistry.RegisterForNavigation<MainPage, MainPageViewModel>();
            containerRegistry.RegisterForNavigation<MainContentPage, MainContentPageViewModel>();

            // Menu, settings, guide and the account web pages
            containerRegistry.RegisterSingleton<Services.InvestmentAdvisory.IInvestmentAdvisoryService, Services.InvestmentAdvisory.InvestmentAdvisoryService>();
            containerRegistry.RegisterForNavigation<Views.Home.ContactPopupPage, ViewModels.Home.ContactPopupPageViewModel>("ContactPopupPage");
            containerRegistry.RegisterForNavigation<Views.Home.SettingPage, ViewModels.Home.SettingPageViewModel>("SettingPage");
            containerRegistry.RegisterForNavigation<Views.Guide.TutorialPage, ViewModels.Guide.TutorialPageViewModel>("TutorialPage");
            containerRegistry.RegisterForNavigation<Views.Guide.GuidePoup, ViewModels.Guide.GuidePoupViewModel>("GuidePoup");
            containerRegistry.RegisterForNavigation<Views.Guide.GuidePage, ViewModels.Guide.GuidePageViewModel>("GuidePage");
            containerRegistry.RegisterForNavigation<Views.Login.AccountInfoPage, ViewModels.Login.AccountInfoPageViewModel>("AccountInfoPage");
            containerRegistry.RegisterForNavigation<Views.Login.ChangePassPage, ViewModels.Login.ChangePassPageViewModel>("ChangePassPage");
            containerRegistry.RegisterForNavigation<Views.PassWord.ChangePasswordPage, ViewModels.PassWord.ChangePasswordViewModel>("ChangePasswordPage");
            containerRegistry.RegisterForNavigation<Views.PassWord.OptionsPasswordPage, ViewModels.PassWord.OptionsPasswordViewModel>("OptionsPasswordPage");
            containerRegistry.RegisterForNavigation<Views.PassWord.AdminTokenPage, ViewModels.PassWord.AdminTokenPageViewModel>("AdminTokenPage");
            containerRegistry.RegisterForNavigation<Views.Feedback.FeedbackPage, ViewModels.Feedback.FeedbackPageViewModel>("FeedbackPage");
            containerRegistry.RegisterForNavigation<Views.MarginTransaction.MyAdvisorPage, ViewModels.MarginTransaction.MyAdvisorViewModel>("MyAdvisorPage");
            containerRegistry.RegisterForNavigation<Views.MarginTransaction.RatingBrokerPage, ViewModels.MarginTransaction.RatingBrokerViewModel>("RatingBrokerPage");
            containerRegistry.RegisterForNavigation<Views.MarginTransaction.InvestmentReportPage, ViewModels.MarginTransaction.InvestmentReportViewModel>("InvestmentReportPage");

            // Market overview, watchlists and stock search

            // Stock detail, indexes and charts

            // News, events, reports and notifications

            // Orders
            containerRegistry.RegisterSingleton<Services.Trade.ITradeService, Services.Trade.TradeService>();
            containerRegistry.RegisterSingleton<Services.Margin.IMarginService, Services.Margin.MarginService>();
            containerRegistry.RegisterSingleton<Services.MarPro.IMarProService, Services.MarPro.MarProService>();
            containerRegistry.RegisterForNavigation<Views.Order.PlaceOrderPage, ViewModels.Order.PlaceOrderPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.PlaceOrderSettingsPopup, ViewModels.Order.PlaceOrderSettingsPopupViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.AvailableStockPopupPage, ViewModels.Order.AvailableStockPopupPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.ModifyOrder.ModifyOrderPage, ViewModels.Order.ModifyOrder.ModifyOrderPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.ModifyOrder.DetailOrderPage, ViewModels.Order.ModifyOrder.DetailOrderPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.TodayOrders.TodayOrdersPage, ViewModels.TodayOrders.TodayOrdersPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Order.OrderHistoryPage, ViewModels.Order.OrderHistoryPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.MoneyTransfer.History.CalendarPage, ViewModels.MoneyTransfer.CalendarPageViewModel>();

            // Conditional orders and odd lots

            // Money transfer

            // Margin and MarPro

            // Custody

            // Account reports
        }

        private async void OnConnectivityChanged(object sender, Xamarin.Essentials.ConnectivityChangedEventArgs e)
        {
            if (NetworkStateMonitor.NetworkIsReady())
                await NavigationService.ClearPopupStackAsync();
            else
                await NavigationService.NavigateAsync("NetworkErrorPopupPage");
        }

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
