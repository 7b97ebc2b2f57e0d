/*
 * Gathers the app's fixed strings, numbers, colors and endpoints into nested classes under one
 * static partial class, so callers read a member such as
 * AppConstants.TradingConstants.LimitedStockCode instead of repeating a literal. Where a member
 * holds a key-like string, every place that uses it must read it through the same member, since a
 * hand-typed copy that differs by one character would no longer match. Two pairs of classes hold
 * parallel settings, one pair per platform and one per environment, and the color class fills its
 * static fields in a static constructor. UrlStore is chosen once from the running platform.
 * Members marked const are copied into referencing code when it is compiled, while static fields
 * and properties are read at run time.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Configurations
{
    public static partial class AppConstants
    {
        /// <summary>
        /// A scheme followed by "://" with no host or path.
        /// </summary>
        public static class ChangeApp
        {
            public static string Url { get; } = "ezmobilefuture://";
        }


        /// <summary>
        /// Each value is its member name without the Price prefix, e.g. PriceCeil yields "Ceil".
        /// </summary>
        public static class WatchListConstants
        {
            public static string PriceNormal { get; } = "Normal";
            public static string PriceCeil { get; } = "Ceil";
            public static string PriceFloor { get; } = "Floor";
            public static string PriceRef { get; } = "Ref";
            public static string PriceUp { get; } = "Up";
            public static string PriceDown { get; } = "Down";
        }

        public static class IndexHSXConstants
        {
            /// <summary>
            /// Each value equals its member name, e.g. VN30 yields "VN30".
            /// </summary>
            public static string VNI { get; } = "VNI";
            public static string VN100 { get; } = "VN100";
            public static string VN30 { get; } = "VN30";
            public static string VNALL { get; } = "VNALL";
            public static string VNMID { get; } = "VNMID";
            public static string VNSML { get; } = "VNSML";
            public static string VNXALL { get; } = "VNXALL";
        }
        public static class IndexHNXConstants
        {
            /// <summary>
            /// Unlike the HSX set, these values are short codes that do not repeat the member name
            /// (HNX30 maps to "i41"), so code holding an index name must go through this table
            /// rather than compare names directly.
            /// </summary>
            public static string HNX30 { get; } = "i41";
            public static string HNX30TRI { get; } = "i51";
            public static string HNXCon { get; } = "i311";
            public static string HNXFin { get; } = "i39";
            public static string HNXIndex { get; } = "i02";
            public static string HNXLCap { get; } = "i26";
            public static string HNXMan { get; } = "i310";
            public static string HNXMSCap { get; } = "i28";
            public static string UpCom { get; } = "i03";
        }
        public static class RightExerciseConstants
        {
            /// <summary>
            /// A public field rather than a get-only property, so unlike the members of the other
            /// nested classes above it can be reassigned at run time.
            /// </summary>
            public static string CodeofCorporateActions = "CodeofCorporateActions";
        }
        /// <summary>
        /// Values do not always match member names: Clientcode yields "ClientCode", RememberLogin
        /// yields "Rememberlogin", StatusApp yields "Status" and IsEnableSound yields "Sound", so
        /// anything matching on the text must use these exact spellings, case included.
        /// </summary>
        public static class AccountConstants
        {
            public static string Token { get; } = "Token";
            public static string SessionToken { get; } = "SessionToken";
            public static string NameAccount { get; } = "NameAccount";
            public static string Clientcode { get; } = "ClientCode";
            public static string Jwt { get; } = "Jwt";
            public static string Password { get; } = "Password";
            public static string RememberLogin { get; } = "Rememberlogin";
            public static string Language { get; } = "Language";
            public static string SynchronizeAccount { get; } = "SynchronizeAccount";
            public static string StatusApp { get; } = "Status";
            public static string IsEnableSound { get; } = "Sound";
        }

        /// <summary>
        /// A non-static class whose members here are public consts; each value is compiled into any
        /// assembly that references it, so a changed value reaches those callers only after they
        /// are rebuilt. The two html names are bare file names with no folder, leaving the base
        /// location to whoever loads them.
        /// </summary>
        public class ChartConstants
        {
            /**
                * DataFeedApiUrl.
            */
            public const string DataFeedApiUrl = "https://chart.broker.example/chart3api";
            /**
            * Chart projects.
            */
            public const string ChartDetailWhite = "detail_white.html";
            public const string ChartWhite = "chart_white.html";
            public const string RequestChangeChart = "RequestChangeChart";
        }

        public partial class ColorConstants
        {    

            /// <summary>
            /// Does nothing; the colors assigned below are static, since a static constructor can
            /// only assign static members.
            /// </summary>
            public ColorConstants()
            {
            }

            /// <summary>
            /// Runs once, before the first use of any static member of the class, and sets each
            /// color below from a six-digit "#RRGGBB" string, which Color.FromHex reads as fully
            /// opaque. Several colors repeat the same hex (ColorRefPrice and ColorPriceUnchanged,
            /// ColorFloorPrice and ColorWatchlistFloor, ColorWatchlistBgChange and
            /// ColorFENNEVODarkGray, ColorFENNEVOLightGray and ColorFlickering) but are separate
            /// assignments, so changing one leaves its twin as it was.
            /// </summary>
            static ColorConstants()
            {
                // main price colors
                ColorCeilPrice = Color.FromHex("#FF23B4");
                ColorRefPrice = Color.FromHex("#F26F21");
                ColorFloorPrice = Color.FromHex("#00B9FF");
                ColorPriceUp = Color.FromHex("#50B748");
                ColorPriceUnchanged = Color.FromHex("#F26F21");
                ColorPriceDown = Color.FromHex("#C2161C");

                //Color Watchlist
                ColorWatchlistCeil = Color.FromHex("#EF24FF");
                ColorWatchlistRef = Color.FromHex("#FFF340");
                ColorWatchlistFloor = Color.FromHex("#00B9FF");
                // The watchlist up color is not the same value as ColorPriceUp above, and
                // ColorWatchlistUpStockCode is a separate, darker green.
                ColorWatchlistUp = Color.FromHex("#00ff00");
                ColorWatchlistUpStockCode = Color.FromHex("#00860F");
                ColorWatchlistDown = Color.FromHex("#ff0000");
                // Two header grays, with ColorWatchlistHeader1 the lighter of the pair (#7D7D7D
                // against #666666).
                ColorWatchlistHeader = Color.FromHex("#666666");
                ColorWatchlistHeader1 = Color.FromHex("#7D7D7D");

                // main background color
                ColorWatchlistBg = Color.FromHex("#000000");
                // main background HSX color 
                ColorWatchlistBg1 = Color.FromHex("#222222");
                // background change dark watchlist
                ColorWatchlistBgChange = Color.FromHex("#4D4D4D");

                // brand grays
                ColorFENNEVOLightGray = Color.FromHex("#C9C9C9");
                ColorFENNEVODarkGray = Color.FromHex("#4D4D4D");
                ColorFlickering = Color.FromHex("#C9C9C9");
            }
        }

        /// <summary>
        /// Internal static fields, reachable only within this assembly and needing no instance.
        /// </summary>
        public class TableNameConstants
        {
            public TableNameConstants()
            {
            }

            internal static string CategoryRealm = "CategoryRealm";
            internal static string RightHoRealm = "RightHoRealm";
            /// <summary>
            /// Named RightHaRealm but holding "RightHnxRealm", unlike its neighbours, whose values
            /// equal their names; code that matches on the table name must use this value.
            /// </summary>
            internal static string RightHaRealm = "RightHnxRealm";
            internal static string RightUpRealm = "RightUpRealm";
            internal static string RowIDHoseRealm = "RowIDHoseRealm";
        }

        public class TradingConstants
        {
            public TradingConstants()
            {
            }
            public static string UrlCHPlay = "https://play.google.com/store/apps/details?id=com.example.ezmobilev2";
            public static string UrlAppStore = "https://apps.apple.com/vn/app/quatelor/id1441633170";
            /// <summary>
            /// Picked once, when the class's static fields are first initialized: on Android
            /// (Device.RuntimePlatform equal to Device.Android) it holds UrlCHPlay, on any other
            /// platform UrlAppStore. It depends on both source fields being declared above it,
            /// because static initializers run in textual order and a field declared later would
            /// still be null here; reassigning either source field afterwards does not update this
            /// one.
            /// </summary>
            public static string UrlStore = Device.RuntimePlatform == Device.Android ? UrlCHPlay : UrlAppStore;

            /// <summary>
            /// Maximum stock code in watchlist
            /// </summary>
            public static int LimitedStockCode = 150;

            public static string HasNavigationBar = "HasNavigationBar";
            public static string OpenUrlReport = "OpenUrlReport";
            public static string LoadingWebview = "LoadingWebview";
            /// <summary>
            /// Three of these codes ("8000", "8500", "9000") also appear in TypeNoti, while "9100",
            /// "9200" and "9300" appear only here. The array is a shared static, so an element
            /// written through it changes the list for every reader.
            /// </summary>
            public static string[] NotiTypeHasUrl = new string[] { "8000", "8500", "9000", "9100", "9200", "9300" };
            /// <summary>
            /// Type report member
            /// </summary>
            public static string StoplossHistory = "stoplossHistory";
            

            /// <summary>
            /// Type noti fu và tra
            /// </summary>
            public static string TypeNotiFu { get; } = "TypeFu";
            /// <summary>
            /// Both notification type properties are get-only, and their values drop the Noti part
            /// of the member name ("TypeFu", "TypeTra").
            /// </summary>
            public static string TypeNotiTra { get; } = "TypeTra";

            /// <summary>
            /// Eleven codes held as strings, so a lookup by string equality needs the exact text:
            /// "01" or " 1" would not match "1".
            /// </summary>
            public static string[] TypeNoti = new string[] { "1", "2", "3", "8000", "8500", "9000", "2000", "2001", "6000", "6001", "9400" };

            /// <summary>
            /// The guided version.
            /// </summary>
            public static string GuidedVersion = "3.11.0";

            /// <summary>
            /// supported file formats comma separated
            /// </summary>
            public static string FileFormats = "epdf,.html,.pdf,.shtml,.doc,.docx,.xls,.xlsx,.pptx,.odt,.ott,.sxw,.stw,.docm,.xml,.wps,.dot,.hwp,.rtf,.txt,.wpd,.dotm,.pages,.lrf,.sdw,.ods,.ots,.sxc,.stc,.xlt,.csv,.wk1,.wks,.sdc,.dbf,.odp,.odg,.otp,.sxi,.sti,.pps,.pot,.sda,.sdd,.sdp,.pptm,.ppsx,.ppt,.dotx,.pdb,.xps,.oxps,.cbr,.cbz,.htm,.key,.numbers,.pub,.woff,.msg,.eml";


            /// <summary>
            /// Key in mobile app. 
            /// No change this because it can also update version when autologin after update app
            /// </summary>
            public static string VersionApp = "Version";

            /// <summary>
            /// The hsx unit step.
            /// </summary>
            public static int HsxUnitStep = 100;
            /// <summary>
            /// A bare file name with no directory part.
            /// </summary>
            internal static string DatabaseLocalRealm = "QuateLor.realm";

            public static string SessionLost = "SessionLost";

            /// <summary>
            /// The Android and iOS tags follow one pattern and differ only in the letter after the
            /// first underscore.
            /// </summary>
            internal static string TradingSource_Android = "MA_A2";
            internal static string TradingSource_iOS = "MA_I2";
            /// <summary>
            /// Each status letter is wrapped in commas, the first and last included, so searching
            /// for a comma-wrapped code such as ",O," matches only a whole entry and never part of
            /// a longer one. The two lists share no letter: "K" is in MarketStatusOnOutTime only.
            /// </summary>
            internal static string MarketStatusOnRealtime = ",G,P,O,F,A,C,J,";
            /// <summary>
            /// A letter found in neither list, e.g. "B", matches neither string, so a status check
            /// built on these two has a third outcome.
            /// </summary>
            internal static string MarketStatusOnOutTime = ",K,I,Z,";


            /// <summary>
            /// Messaging action, This message to page Overview for going to Overview tab
            /// </summary>
            internal static string OverViewParameter = "OverviewPage";
            /// <summary>
            /// Holds "NotiPage", which differs from the member name, as OverViewParameter's value
            /// does.
            /// </summary>
            internal static string NotificationParameter = "NotiPage";

            /// <summary>
            /// The order checks and the watchlist checks each come as a before/after pair of keys.
            /// </summary>
            public static string CheckTimeOrder9h_19h { get; } = "CheckTimeOrder9h_19h";
            public static string CheckTimeOrder19h_9h { get; } = "CheckTimeOrder19h_9h";

            /// <summary>
            /// Its value is "CheckTimeWatchList8h45", without "After", so its text does not mirror
            /// its partner's.
            /// </summary>
            public static string CheckTimeWatchListAfter8h45 { get; } = "CheckTimeWatchList8h45";
            public static string CheckTimeWatchListBefore8h45 { get; } = "CheckTimeWatchListBefore8h45";

            /// <summary>
            /// Numeric stock type codes with gaps (1, 2, 3, 6, 7; no 4 or 5), declared as long
            /// consts rather than an enum, so they compare directly with long values and are
            /// inlined where used.
            /// </summary>
            internal const long StockType_OTHER = 1;
            internal const long StockType_CP = 2;
            internal const long StockType_CCQ = 3;
            internal const long StockType_ETF = 6;
            internal const long StockType_CQ = 7;

            /// <summary>
            /// Values are implicit and consecutive from vFeeUP = 0, so vFeeUP_CP is 1,
            /// vFeeLISTED_CP is 5, vFeeHSX_CP is 9 and vFeeRate_TP is 13. Inserting or reordering a
            /// member shifts every value after it and changes what any stored or cast integer
            /// refers to, so new members belong at the end or need explicit values. These numbers
            /// are unrelated to the StockType consts: vFeeUP_ETF is 4 while StockType_ETF is 6.
            /// </summary>
            internal enum OrderFeeRateType
            {
                vFeeUP = 0,
                vFeeUP_CP,
                vFeeUP_CCQ,
                vFeeUP_CQ,
                vFeeUP_ETF,
                vFeeLISTED_CP,
                vFeeLISTED_CCQ,
                vFeeLISTED_CQ,
                vFeeLISTED_ETF,
                vFeeHSX_CP,
                vFeeHSX_CCQ,
                vFeeHSX_CQ,
                vFeeHSX_ETF,
                vFeeRate_TP,
            };
        }

        /// <summary>
        /// The values in this class are all distinct, so no two members can be confused by their
        /// text.
        /// </summary>
        public class ParameterConstants
        {
            internal static string UnfocusEntry = "UnfocusEntry";
            internal static string OpenNotiPage = "RequestOpenNotiPage";
            /// <summary>
            /// Its value, "IsLogInPageViewModel", has no relation to the member name, so a text
            /// search for the name will not find code that uses the literal.
            /// </summary>
            internal static string UnSubMessagingCenter = "IsLogInPageViewModel";
            /// <summary>
            /// These three are expression-bodied properties: each read returns the literal again
            /// and they cannot be reassigned, unlike the static fields around them.
            /// </summary>
            internal static string ChangeWatchlistSettings => "ChangeWatchlistSettings";
            internal static string ManageStockCode => "ManageStockCode";
            internal static string ChangeTemplateList => "ChangeTemplateList";
            internal static string RequestHomeReloadIndexList = "RequestHomeReloadIndexList";
            internal static string RequestHomeReloadStockList = "RequestHomeReloadStockList";
            internal static string RefreshPageAfterLostNetwork = "RefreshPageAfterLostNetwork";
            internal static string StockCode = "StockCode";
            
            internal static string ManageStockFromWatchlist = "ManageStockFromWatchlist";

            /// <summary>
            /// From stock from Overviews ChangeWatchlist
            /// </summary>
            internal static string OverviewToWatchlist = "OverviewToWatchlist";
            /// <summary>
            /// Holds "ScrollLastColumn", which differs from the member name.
            /// </summary>
            internal static string ScrollDataGridNotification = "ScrollLastColumn";
            /// <summary>
            /// Cash Advance Navigation
            /// </summary>
            internal static string CashAdvance = "NavigationCashAdvance";

            internal static string RequestWatchlistReloadIndexList = "RequestWatchlistReloadIndexList";

            /// <summary>
            /// Force update stock 
            /// </summary>
            internal static string ForceUpdateStockWatchlistChanged = "ForceUpdateStockWatchlistChanged";
            /// <summary>
            /// Stock long keydown
            /// </summary>
            internal static string StockWatchlistStartDrag = "StockWatchlistStartDrag";

            /// <summary>
            /// Clear Item tu man hinh cai dat bang chinh sua
            /// </summary>
            internal static string ClearHighLightItem = "ClearHighLightItem";

            /// <summary> 
            /// Messaging center
            /// </summary>
            internal static string UpdateSystemPopup = "UpdateSystemPopup";

            internal static string ReceivedNotification = "ReceivedNotification";

            //Post Message center Exercise Rights
            internal static string RightsExerciseHistory = "RightsExerciseHistory";
            internal static string RightsIssue = "RightsIssue";
            internal static string RightsStatus = "RightsStatus";
            //Post Message center Cash Dividen
            internal static string CashDividen = "CashDividen";

            //Message center Corporate Actions
            internal static string FromDate = "FromDate";
            /// <summary>
            /// FromDate, ToDate and CurrentDate are short, generic values, so any other key
            /// elsewhere with the same text would be indistinguishable from them.
            /// </summary>
            internal static string ToDate = "ToDate";
            internal static string CurrentDate = "CurrentDate";

        }
        /// <summary>
        /// Declares the same InitializeContentPageDelay member as the iOS class, so either can be
        /// read with identical code; the Android value is four times the iOS one (2000 against
        /// 500), and the number carries no unit in this code.
        /// </summary>
        public class AndroidPlatformSpecifiedConstants
        {
            public AndroidPlatformSpecifiedConstants()
            {
            }
            internal static double InitializeContentPageDelay = 2000;
        }

        /// <summary>
        /// Counterpart of the Android class, with the shorter delay.
        /// </summary>
        public class iOSPlatformSpecifiedConstants
        {
            public iOSPlatformSpecifiedConstants()
            {
            }
            internal static double InitializeContentPageDelay = 500;
        }



        /// <summary>
        /// Implicit values: Hose is 0, Hnx 1, Upcom 2; adding a member anywhere but the end
        /// renumbers those after it.
        /// </summary>
        public enum RightExchange
        {
            Hose,
            Hnx,
            Upcom
        }

        /// <summary>
        /// Development endpoints. It declares the same member names with the same access modifiers
        /// as UrlConstants_Production, so code can switch between the two by changing only the
        /// class name; several entries here use plain http where the production twin uses https.
        /// </summary>
        public class UrlConstants_Development
        {
            internal const string UriCheckInvestmentAdvisory = "http://discuss3.broker.example/mobile/api/apiregister/CheckDangKyCVTV";

            internal const string MyAdvisorUrl = "http://discuss3.broker.example/myadvisorMobile";

            internal const string FindingAdvisorUrl = "http://discuss3.broker.example/searchadvisory/?device=mobile";

            internal const string InvestmentReportUrl = "http://discuss3.broker.example/investmentadvisoryreport/?device=mobile";

            internal const string RatingBrokerUrl = "http://discuss3.broker.example/ratingbroker/?device=mobile";

            internal const string DocumentInvestmentUrl = "http://discuss3.broker.example/document/?device=mobile";

            internal const string InvestmentAdvisoryUrl = "http://discuss3.broker.example/?device=mobile";

            internal const string LinkStockInfoOrderVi = "https://trade.broker.example/root/data.ashx?s=company_name&language=vn";

            internal const string LinkStockInfoOrderEn = "https://trade.broker.example/root/data.ashx?s=company_name&language=en";

            internal const string TopRuntimeInfoUrl = "http://priceboard3.broker.example/g5gliveprice/broker/";
            /// <summary>
            /// Shares its root with StockGateway in this class, so moving the gateway means
            /// updating both strings.
            /// </summary>
            internal const string DateTimeNowUri = "http://trade4.broker.example/sg/api/gateway/v1/check_time";
            internal const string OptionsPasswordUrl = "http://accounts3.broker.example/OptionsPassword?d=mobile";
            internal const string ChangePassUrl = "http://accounts3.broker.example/account/changePassword?d=mobile";
            internal const string AdminTokenMobile = "http://accounts3.broker.example/rsa?d=mobile";


            /// <summary>
            /// Rights Real Time.
            /// </summary>
            internal const string RightUrlHsx = "https://gateway.broker.example/hsx/data.ashx?s=quote&l=All";
            /// <summary>
            /// The Right* and Url* feed addresses, the REST service addresses, the IP entries, the
            /// stock info links, the hubs and the help, register and forgot-password pages hold the
            /// same strings in both environment classes. The entries that differ are the advisory
            /// pages, the account pages, the price board, the gateway and its time check, the
            /// provider paths and the package name.
            /// </summary>
            internal const string RightUrlHNXUpcomIndex = "https://gateway.broker.example/hnx/data.ashx?s=quote&l=HNXUpcomIndex";
            internal const string RightUrlHNXIndex = "https://gateway.broker.example/hnx/data.ashx?s=quote&l=HNXIndex";
            internal const string UrlHnx = "https://gateway.broker.example/hnx/data.ashx?s=index";
            internal const string UrlHsx = "https://gateway.broker.example/hsx/data.ashx?s=index";
            /// <summary>
            /// Ends with a slash, as do TopRuntimeInfoUrl, ChartServiceUrlREST and
            /// InfoServiceUrlREST, so a relative path without a leading slash can be appended
            /// directly.
            /// </summary>
            public const string StockGateway = "http://trade4.broker.example/sg/";
            internal const string ChartServiceUrlREST = "https://trade3.broker.example/GateWAYDEV/history/";
            internal const string NewsServiceUrlREST = "https://gateway.broker.example/news/api/gateway/v1/mobile/list";
            internal const string InfoServiceUrlREST = "https://gateway.broker.example/g5gliveprice/broker/";
            internal const string InfoServiceUrlREST_HO = "https://trade.broker.example/hsx/data.ashx";
            internal const string PutThroughHSXServiceUrlREST = "https://gateway.broker.example/hsx/data.ashx";
            internal const string PutThroughHNXServiceUrlREST = "https://gateway.broker.example/hnx/data.ashx";
            /// <summary>
            /// Holds the same string as PutThroughHNXServiceUrlREST; they are separate consts, so
            /// editing one does not change the other.
            /// </summary>
            internal const string InfoDerivativesServiceUrlREST = "https://gateway.broker.example/hnx/data.ashx";

            internal const string ClientIpInfoUrl = "https://api.ipify.org";


            /// <summary>
            /// IP Service connect.
            /// </summary>
            internal const string IpBrowserDetail = "http://203.0.113.10/api/ApiData/GetBrowserDetail";

            internal const string IpHsxDetail = "https://gateway.broker.example/hsx/data.ashx?s=config";

            internal const string ForgotPasswordUrl = "https://accounts.broker.example/forgotpassword";

            public const string HelpUrl = "http://www.broker.example/ho-tro-khach-hang/giao-dich-chung-khoan-co-so/huong-dan-su-dung-dich-vu/quatelor/";

            public const string HelpUrlOrderPlace = "http://www.broker.example/san-pham-dich-vu/giao-dich-chung-khoan/le-nh-die-u-kie-n/huong-dan-su-dung-dich-vu-dat-lenh-dieu-kien-ezstoploss/";


            internal const string RegisterUrl = "http://open.broker.example";

            public const string FeedbackUrl = "http://accounts3.broker.example/Account/Comment?d=mobile";

            public const string AccountInfoUrl = "http://accounts3.broker.example";
            public const string AccountInfoUrlMobile = "http://accounts3.broker.example/home?s=70&d=mobile";
            public const string ChangePassWordAccountUrl = "http://accounts3.broker.example/account/changePassword";
            public const string ChangePassWordAccountFirstUrl = "http://accounts3.broker.example/account/changePasswordOption?d=mobile";

            /// <summary>
            /// Url Signalr
            /// </summary>
            public const string S5GSignalRHub_HoUrl = "https://gateway.broker.example/hsx/signalr/hubs";
            /// <summary>
            /// The two hub addresses differ only in one path segment.
            /// </summary>
            public const string S5GSignalRHub_HaUrl = "https://gateway.broker.example/hnx/signalr/hubs";

            /// <summary>
            /// Android content URIs. In both environment classes, TradingPackageName is the prefix
            /// of TradingProviderPath's authority; the development authorities add a suffix and use
            /// a different provider name.
            /// </summary>
            public const string TradingProviderPath = "content://com.example.ezmobilev2.dev.AccountDevProvider/accounts";
            public const string FuturesProviderPath = "content://com.example.ezmobilefuture.dev.AccountDevProvider/accounts";

            public const string TradingPackageName = "com.example.ezmobilev2.dev";
        }

        /// <summary>
        /// Production endpoints, member for member the counterpart of UrlConstants_Development, so
        /// an endpoint added to one needs a twin in the other for a switch between them to compile.
        /// </summary>
        public class UrlConstants_Production
        {
            internal const string UriCheckInvestmentAdvisory = "https://advisor.broker.example/mobile/api/apiregister/CheckDangKyCVTV";

            internal const string MyAdvisorUrl = "https://advisor.broker.example/myadvisorMobile";

            internal const string FindingAdvisorUrl = "https://advisor.broker.example/searchadvisory/?device=mobile";

            internal const string InvestmentReportUrl = "https://advisor.broker.example/investmentadvisoryreport/?device=mobile";

            internal const string RatingBrokerUrl = "https://advisor.broker.example/ratingbroker/?device=mobile";

            internal const string DocumentInvestmentUrl = "https://advisor.broker.example/document/?device=mobile";

            internal const string InvestmentAdvisoryUrl = "https://advisor.broker.example/?device=mobile";

            internal const string LinkStockInfoOrderVi = "https://trade.broker.example/root/data.ashx?s=company_name&language=vn";

            internal const string LinkStockInfoOrderEn = "https://trade.broker.example/root/data.ashx?s=company_name&language=en";

            internal const string TopRuntimeInfoUrl = "https://priceboard.broker.example/g5gliveprice/broker/";
            /// <summary>
            /// As in the development class, this sits under StockGateway's root, so the two move
            /// together.
            /// </summary>
            internal const string DateTimeNowUri = "https://trade.broker.example/sg/api/gateway/v1/check_time";
            internal const string OptionsPasswordUrl = "https://accounts.broker.example/OptionsPassword?d=mobile";
            internal const string ChangePassUrl = "https://accounts.broker.example/account/changePassword?d=mobile";
            internal const string AdminTokenMobile = "https://accounts.broker.example/rsa?d=mobile";

            internal const string RightUrlHsx = "https://gateway.broker.example/hsx/data.ashx?s=quote&l=All";
            internal const string RightUrlHNXUpcomIndex = "https://gateway.broker.example/hnx/data.ashx?s=quote&l=HNXUpcomIndex";
            internal const string RightUrlHNXIndex = "https://gateway.broker.example/hnx/data.ashx?s=quote&l=HNXIndex";
            internal const string UrlHnx = "https://gateway.broker.example/hnx/data.ashx?s=index";
            internal const string UrlHsx = "https://gateway.broker.example/hsx/data.ashx?s=index";
            /// <summary>
            /// The same path as the development gateway, but over https.
            /// </summary>
            public const string StockGateway = "https://trade.broker.example/sg/";
            internal const string ChartServiceUrlREST = "https://trade3.broker.example/GateWAYDEV/history/";
            internal const string NewsServiceUrlREST = "https://gateway.broker.example/news/api/gateway/v1/mobile/list";
            internal const string InfoServiceUrlREST = "https://gateway.broker.example/g5gliveprice/broker/";
            internal const string InfoServiceUrlREST_HO = "https://trade.broker.example/hsx/data.ashx";
            internal const string PutThroughHSXServiceUrlREST = "https://gateway.broker.example/hsx/data.ashx";
            internal const string PutThroughHNXServiceUrlREST = "https://gateway.broker.example/hnx/data.ashx";
            internal const string InfoDerivativesServiceUrlREST = "https://gateway.broker.example/hnx/data.ashx";

            internal const string ClientIpInfoUrl = "https://api.ipify.org";

            /// <summary>
            /// IpBrowserDetail
            /// </summary>
            internal const string IpBrowserDetail = "http://203.0.113.10/api/ApiData/GetBrowserDetail";

            internal const string IpHsxDetail = "https://gateway.broker.example/hsx/data.ashx?s=config";
            internal const string ForgotPasswordUrl = "https://accounts.broker.example/forgotpassword";

            public const string HelpUrl = "http://www.broker.example/ho-tro-khach-hang/giao-dich-chung-khoan-co-so/huong-dan-su-dung-dich-vu/quatelor/";
            public const string HelpUrlOrderPlace = "http://www.broker.example/san-pham-dich-vu/giao-dich-chung-khoan/le-nh-die-u-kie-n/huong-dan-su-dung-dich-vu-dat-lenh-dieu-kien-ezstoploss/";

            internal const string RegisterUrl = "http://open.broker.example";

            public const string FeedbackUrl = "https://accounts.broker.example/Account/Comment?d=mobile";

            public const string AccountInfoUrl = "https://accounts.broker.example";
            public const string AccountInfoUrlMobile = "https://accounts.broker.example/home?s=70&d=mobile";
            public const string ChangePassWordAccountUrl = "https://accounts.broker.example/account/changePassword";
            public const string ChangePassWordAccountFirstUrl = "https://accounts.broker.example/account/changePasswordOption?d=mobile";

            public const string S5GSignalRHub_HoUrl = "https://gateway.broker.example/hsx/signalr/hubs";
            public const string S5GSignalRHub_HaUrl = "https://gateway.broker.example/hnx/signalr/hubs";

            /// <summary>
            /// Unlike the development paths, these authorities carry no suffix after the package
            /// name.
            /// </summary>
            public const string TradingProviderPath = "content://com.example.ezmobilev2.AccountProvider/accounts";
            public const string FuturesProviderPath = "content://com.example.ezmobilefuture.AccountProvider/accounts";

            public const string TradingPackageName = "com.example.ezmobilev2";

        }

        /// <summary>
        /// Values come from nameof, so each string equals its member name, e.g. IsLogOut is
        /// "IsLogOut"; renaming a member also changes its value, which breaks any comparison
        /// against the old text.
        /// </summary>
        public static class NavigationParameter
        {
            public const string IsLogOut = nameof(IsLogOut);
            public const string IsSessionExpired = nameof(IsSessionExpired);
            public const string OnAppStart = nameof(OnAppStart);
        }

    }
}
