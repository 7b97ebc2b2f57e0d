using System;
using System.Collections.Generic;
using System.Globalization;
using static QuateLor.Portable.Configurations.AppConstants;
using Xamarin.Forms;
using Urls = QuateLor.Portable.Configurations.AppConstants.UrlConstants_Production;

namespace QuateLor.Portable.Configurations
{
    /// <summary>
    /// App-wide settings: languages, product types, contact centres, colours and every server
    /// address. Addresses go through <see cref="Server"/>, so the environment variable
    /// QUATELOR_SERVER (e.g. "http://127.0.0.1:5080") points all of them at one other host.
    /// </summary>
    public static class AppSettings
    {
        public static string Server(string url)
        {
            var server = Environment.GetEnvironmentVariable("QUATELOR_SERVER");
            if (string.IsNullOrEmpty(server) || !Uri.TryCreate(url, UriKind.Absolute, out var uri))
                return url;
            return server.TrimEnd('/') + uri.PathAndQuery;
        }

        // "N" with this culture must give two decimals, as on the phone, for the callers' Replace(".00", "");
        // some ICU builds give en-US three.
        public static CultureInfo EnglishCultureInfo { get; } = new CultureInfo("en-US") { NumberFormat = { NumberDecimalDigits = 2 } };

        public static Language LanguageVI { get; } = new Language(1, "vi-VN", "Tiếng Việt");
        public static Language LanguageEN { get; } = new Language(2, "en-US", "English");
        public static List<Language> LanguageList { get; } = new List<Language> { LanguageVI, LanguageEN };

        public static ProductType CashProductType { get; } = new ProductType("CASH", "0");
        public static ProductType MarMorProductType { get; } = new ProductType("MARGINMORTGAGE", "1");
        public static ProductType MarProProductType { get; } = new ProductType("MARPRO", "2");
        public static List<ProductType> ProductTypes { get; } = new List<ProductType> { CashProductType, MarMorProductType, MarProProductType };

        public static List<ContactCenter> ContactCenters { get; } = new List<ContactCenter>
        {
            new ContactCenter("1900 6000", "Hội sở", "Head office"),
            new ContactCenter("028 3821 8000", "Chi nhánh Hồ Chí Minh", "Ho Chi Minh branch"),
            new ContactCenter("024 3773 8000", "Chi nhánh Hà Nội", "Ha Noi branch"),
            new ContactCenter("1900 6000", "Tổng đài hỗ trợ", "Hotline")
        };

        public enum WebCookies
        {
            Accounts,
            ChangePassWord,
            ChangePassWordFirst,
            ChangePassMobile,
            Comment,
            MyAdvisor,
            RatingBroker,
            InvestmentReport,
            NotiInvestmentReport,
            AdminTokenMobile,
            OptionsPassword,
            Guide
        }

        public static WebCookies KindWebCook { get; set; }

        // Keys of navigation parameters and stored properties.
        public const string DateTypeYear = "1";
        public const string DateTypeQuarter = "2";
        public const string SearchToAdd = nameof(SearchToAdd);
        public const string SearchToDetail = nameof(SearchToDetail);
        public const string RefreshPageAfterLostSession = nameof(RefreshPageAfterLostSession);
        public const string ResourcePage = nameof(ResourcePage);
        public const string MenuFavorite = nameof(MenuFavorite);

        public static string TradingPackageName => Urls.TradingPackageName;

        // Addresses.
        public static string StockGateway => Server(Urls.StockGateway);
        public static string UrlDateTimeNow => Server(Urls.DateTimeNowUri);
        public static string UrlRightHsx => Server(Urls.RightUrlHsx);
        public static string UrlRightHNXIndex => Server(Urls.RightUrlHNXIndex);
        public static string UrlRightHNXUpcomIndex => Server(Urls.RightUrlHNXUpcomIndex);
        public static string UrlCheckInvestmentAdvisory => Server(Urls.UriCheckInvestmentAdvisory);
        public static string LinkStockInfoOrderVi => Server(Urls.LinkStockInfoOrderVi);
        public static string LinkStockInfoOrderEn => Server(Urls.LinkStockInfoOrderEn);
        public static string MyAdvisor => Server(Urls.MyAdvisorUrl);
        public static string RatingBroker => Server(Urls.RatingBrokerUrl);
        public static string InvestmentReport => Server(Urls.InvestmentReportUrl);
        public static string OptionsPassword => Server(Urls.OptionsPasswordUrl);
        public static string AdminTokenMobileUrl => Server(Urls.AdminTokenMobile);
        public static string ChangePassMobile => Server(Urls.ChangePassUrl);
        public static string AccountInfoUrlMobile => Server(Urls.AccountInfoUrlMobile);
        public static string ChangePassWordAccountFirstUrl => Server(Urls.ChangePassWordAccountFirstUrl);
        public static string FeedbackUrl => Server(Urls.FeedbackUrl);
        public static string HelpUrl => Server(Urls.HelpUrl);
        public static string AccountsCookieUrl => Server(Urls.AccountInfoUrl);
        public static string InfoServiceUrl => Server("https://gateway.example/g5gliveprice/");
        public static string NewsServiceUrl => Server("https://news.example/api/gateway/v1/mobile/list");
        public static string InfoServiceHoUrl => Server("https://marketdata.example/hsx/data.ashx");
        public static string InfoDerivativesServiceUrl => Server("https://gateway.fennevo.com.vn/hnx/data.ashx");
        public static string IndexHnxUrl => Server("https://gateway.fennevo.example/hnx/data.ashx?s=index");
        public static string IndexHsxUrl => Server("https://gateway.fennevo.example/hsx/data.ashx?s=index");
        public static string PutThroughHsxUrl => Server("https://gateway.example/hsx/data.ashx");
        public static string PutThroughHnxUrl => Server("https://gateway.example/hnx/data.ashx");
        public static string ChartServiceUrl => Server("https://history-gateway.example/GateWAYDEV/history/");
        public static string SignalRHubHoUrl => Server("https://gateway.example/hsx/signalr/hubs");
        public static string SignalRHubHaUrl => Server("https://gateway.example/hnx/signalr/hubs");
        public static string ClientIpInfoUrl => Server(Urls.ClientIpInfoUrl);
        public static string IpBrowserDetail => Server(Urls.IpBrowserDetail);
        public static string ChartDataFeedUrl => Server(ChartConstants.DataFeedApiUrl);

        // Colours.
        public static Color ColorWhite { get; } = Color.White;
        public static Color ColorBlack { get; } = Color.Black;
        public static Color ColorGreenLight { get; } = Color.FromHex("#50B748");
        public static Color ColorFENNEVOSellRed { get; } = Color.FromHex("#C2161C");
        public static Color ColorFENNEVOBlue { get; } = Color.FromHex("#0F4C81");
        public static Color ColorFENNEVOLightGray { get; } = Color.FromHex("#C9C9C9");
        public static string ColorPriceCeiling { get; } = "#FF23B4";
        public static string ColorPriceUp { get; } = "#50B748";
        public static string ColorPriceUnChanged { get; } = "#F26F21";
        public static string ColorPriceDown { get; } = "#C2161C";
        public static string ColorPriceFloor { get; } = "#00B9FF";
        public static Color ColorCeilPrice { get; } = Color.FromHex("#FF23B4");
        public static Color ColorRefPrice { get; } = Color.FromHex("#F26F21");
        public static Color ColorFloorPrice { get; } = Color.FromHex("#00B9FF");
        public static Color ColorTextPriceUp { get; } = Color.FromHex("#50B748");
        public static Color ColorTextPriceDown { get; } = Color.FromHex("#C2161C");
        public static Color ColorWatchlistCeil { get; } = Color.FromHex("#EF24FF");
        public static Color ColorWatchlistRef { get; } = Color.FromHex("#FFF340");
        public static Color ColorWatchlistFloor { get; } = Color.FromHex("#00B9FF");
        public static Color ColorWatchlistUp { get; } = Color.FromHex("#00FF00");
        public static Color ColorWatchlistDown { get; } = Color.FromHex("#FF0000");
        public static Color ColorWatchlistBg { get; } = Color.FromHex("#000000");
    }
}
