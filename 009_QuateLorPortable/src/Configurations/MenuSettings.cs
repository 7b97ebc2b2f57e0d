using System.Collections.Generic;
using QuateLor.Portable.Core;
using MenuItem = QuateLor.Portable.ViewModels.Home.MainPageViewModel.MenuItem;
using SubMenuItem = QuateLor.Portable.ViewModels.Home.MainPageViewModel.SubMenuItem;
using TabNumber = QuateLor.Portable.ViewModels.Home.MainPageViewModel.TabNumber;

namespace QuateLor.Portable.Configurations
{
    /// <summary>
    /// The side menu: group headings (no icon, shown as grey rows) and their items, each with the
    /// page it opens and the product it needs (Rule, a product name of open/permission). Entry 0 is
    /// the favourites heading; 15 is notifications (badge), 19 the app guide (seen count), 27 the
    /// contact popup, 21 the futures app and 29 the advisory entry that becomes "My advisor".
    /// </summary>
    public static class MenuSettings
    {
        public const long ContactItemId = 27;
        public const long FutureAppItemId = 21;

        private const string Icon = "resource://QuateLor.Portable.Resources.Svg.";

        public static List<MenuItem> GetGroupItemMenusList(ITranslateService translateService)
        {
            string T(string key) => translateService.Translate(key);
            var unregistered = T("UNREGISTEREDSERVICE");

            MenuItem Heading(long id, string key, TabNumber tab) =>
                new MenuItem(id, T(key), "", "", null, new List<SubMenuItem>()) { NumberTab = tab };

            MenuItem Item(long id, string key, string icon, string path, TabNumber tab, string rule = null, List<SubMenuItem> subs = null) =>
                new MenuItem(id, T(key), Icon + icon + ".svg", path, rule, subs ?? new List<SubMenuItem>())
                {
                    NumberTab = tab,
                    DescriptionRule = unregistered
                };

            SubMenuItem Sub(string key, string path, string rule = null) =>
                new SubMenuItem { TitleItem = T(key), NavigationPath = path, Rule = rule, DescriptionRule = unregistered };

            return new List<MenuItem>
            {
                Heading(0, "FAVORITE", TabNumber.Favorite),

                Heading(1, "MARKET", TabNumber.Market),
                Item(2, "MARKETOVERVIEW", "icon_menu_overview", "/MainPage/NavigationPage/MainContentPage", TabNumber.Market),
                Item(3, "WATCHLIST", "icon_menu_watchlist", "/MainPage/NavigationPage/WatchlistPage3", TabNumber.Market),
                Item(4, "WORLDINDEXES", "icon_menu_worldindex", "NavigationPage/WorldIndexesPage", TabNumber.Market),
                Item(5, "CHART", "icon_menu_chart", "NavigationPage/ChartsPage", TabNumber.Market),
                Item(6, "NEWS", "icon_menu_news", "NavigationPage/NewsPage", TabNumber.Market),
                Item(7, "EVENTS", "icon_menu_events", "NavigationPage/EventsPage", TabNumber.Market),
                Item(8, "INDENTIFY", "icon_menu_report", "NavigationPage/AdviserReportPage", TabNumber.Market),

                Heading(9, "TRADING", TabNumber.Trading),
                Item(10, "PLACEORDERS", "icon_menu_placeorder", "/MainPage/NavigationPage/MainContentPage?selectedTab=PlaceOrderPage", TabNumber.Trading),
                Item(11, "TODAYORDERS", "icon_menu_todayorders", "NavigationPage/TodayOrdersPage", TabNumber.Trading),
                Item(12, "ORDERHISTORY", "icon_menu_orderhistory", "NavigationPage/OrderHistoryPage", TabNumber.Trading),
                Item(13, "CONDITIONALORDER", "icon_menu_stoploss", "NavigationPage/ConditionalOrderPage?page=0", TabNumber.Trading),
                Item(14, "ODDLOT", "icon_menu_oddlot", "NavigationPage/OddLotPage", TabNumber.Trading),
                Item(16, "MARGINMORTGAGE", "icon_menu_margin_gray", "", TabNumber.Trading, subs: new List<SubMenuItem>
                {
                    Sub("LISTMARGINCONTRACT", "NavigationPage/ManageMarginPage", "EzMargin"),
                    Sub("MORTGAGESECURITIES", "/MainPage/NavigationPage/MorSecuritiesPage", "EzMortgage")
                }),
                Item(17, "MARPRO", "icon_menu_marpro", "", TabNumber.Trading, subs: new List<SubMenuItem>
                {
                    Sub("MANAGERMARPRO", "NavigationPage/ManagerMarProPage", "EzMarginPro"),
                    Sub("LIMITCHANGE", "/MainPage/NavigationPage/LimitChangePage", "EzMarginPro")
                }),
                Item(18, "RIGHTEXERCISE", "icon_menu_rights", "NavigationPage/RightExercisePage", TabNumber.Trading),
                Item(20, "REPORTS", "icon_menu_tradingreport", "", TabNumber.Trading, subs: new List<SubMenuItem>
                {
                    Sub("STOCKSTATEMENT", "NavigationPage/StockStatementPage"),
                    Sub("1111138", "NavigationPage/CashStatementPage"),
                    Sub("CWREPORT", "NavigationPage/CoveredWarrantReportPage"),
                    Sub("CUSTODYPAGE_TITLE", "NavigationPage/LookUpCustodyPage"),
                    Sub("1111152", "NavigationPage/FeeTaxTariffPage"),
                    Sub("ADVANCEREPORT", "NavigationPage/AdvanceReportPage")
                }),
                Item(FutureAppItemId, "EZFUTURE", "icon_menu_future", "", TabNumber.Trading, "EzFuture"),

                Heading(22, "UTILITIES", TabNumber.Help),
                Item(15, "NOTIFICATIONS", "bell", "NavigationPage/NotiPage", TabNumber.Help),
                Item(23, "ACCOUNTINFO", "icon_menu_profile", "NavigationPage/AccountInfoPage", TabNumber.Help),
                Item(24, "PASSWORD", "icon_login_password", "", TabNumber.Help, subs: new List<SubMenuItem>
                {
                    Sub("CHANGEPASSWORDLOGIN", "NavigationPage/ChangePasswordPage"),
                    Sub("OPTIONSPASSWORD", "NavigationPage/OptionsPasswordPage"),
                    Sub("RSATOKEN", "NavigationPage/AdminTokenPage")
                }),
                Item(29, "1111180", "icon_menu_investment", "NavigationPage/InvestmentReportPage", TabNumber.Help),
                Item(30, "1111181", "icon_menu_rating", "NavigationPage/RatingBrokerPage", TabNumber.Help),
                Item(19, "1111192", "icon_menu_tutorial", "/MainPage/NavigationPage/TutorialPage", TabNumber.Help),
                Item(28, "HELP", "icon_menu_help", "GuidePage", TabNumber.Help),
                Item(25, "FEEDBACK", "icon_menu_feedback", "NavigationPage/FeedbackPage", TabNumber.Help),
                Item(ContactItemId, "CONTACT", "icon_menu_contact", "", TabNumber.Help),
                Item(26, "SETTING", "icon_settings", "/MainPage/NavigationPage/SettingPage", TabNumber.Help)
            };
        }
    }
}
