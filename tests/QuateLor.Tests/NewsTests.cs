using System.IO;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The news issue's jobs, tried as a user would: news (job 16), the events calendar (17), the
    /// analysis reports (18), notifications and a push opening them (19), notification settings (20).
    /// </summary>
    public class NewsTests
    {

        private static void Open(Phone phone, string item)
        {
            phone.Do("menu");
            phone.WaitFor("--- menu ---", "- Cài đặt");
            phone.Tap(item);
        }

        /// <summary>Waits for a file the app downloaded and returns its text.</summary>
        private static string Downloaded(Phone phone, string name)
        {
            var path = Path.Combine(phone.DataFolder, "QuateLor", "Download", name);
            Assert.True(System.Threading.SpinWait.SpinUntil(() => File.Exists(path) && new FileInfo(path).Length > 0, 10000));
            return File.ReadAllText(path);
        }

        [Fact]
        public void NewsCategoriesOpenAnArticleAndDownloadADocument()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            Open(phone, "Tin tức");
            phone.WaitFor("page NewsPage", "Thông báo lịch nghỉ giao dịch dịp lễ", "FENNEVO: Bản tin vĩ mô tháng");
            phone.Tap("TabMarketNews");
            phone.WaitFor("VN-Index vượt mốc 1.250 điểm, thanh khoản cải thiện", "UBCKNN ban hành quy định mới");
            phone.Tap("VN-Index vượt mốc 1.250 điểm, thanh khoản cải thiện");
            phone.WaitFor("page DetailNewsPage", "/news/articles/5007", "Dòng tiền");
            phone.Do("back");
            phone.Tap("TabCompany");
            phone.WaitFor("VSM | VSM: Nghị quyết HĐQT", "HPS | HPS: Báo cáo tài chính quý 1 hợp nhất");
            phone.Tap("VSM: Nghị quyết HĐQT về việc chi trả cổ tức đợt 2 bằng tiền");
            Assert.StartsWith("%PDF", Downloaded(phone, "VSM_NQ_HDQT.pdf"));
        }

        [Fact]
        public void EventsAreFilteredByACode()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            Open(phone, "Lịch sự kiện");
            phone.WaitFor("page EventsPage", "VSM | VSM: Ngày đăng ký cuối cùng nhận cổ tức bằng tiền");
            phone.Type("searchBar", "HPS");
            phone.WaitFor("list #ltvCorporateActions: (empty)");
            phone.Tap("Custody");
            phone.WaitFor("HPS | HPS: Thông báo lưu ký bổ sung cổ phiếu");
            phone.Tap("HPS: Thông báo lưu ký bổ sung cổ phiếu");
            phone.WaitFor("page DetailNewsPage", "/news/articles/5016");
        }

        [Fact]
        public void AnalysisReportsListEachCategoryAndDownloadAReport()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            Open(phone, "Nhận định");
            phone.WaitFor("page AdviserReportPage", "Báo cáo phân tích FTC: Khuyến nghị MUA");
            phone.Tap("Business");
            phone.WaitFor("VSM | VSM: Cập nhật kết quả kinh doanh", "HPS | HPS: Báo cáo lần đầu");
            phone.Type("searchBusiness", "HPS");
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !phone.Screen.Contains("VSM: Cập nhật"), 10000));
            phone.Tap("HPS: Báo cáo lần đầu");
            Assert.StartsWith("%PDF", Downloaded(phone, "HPS_Initiation.pdf"));
        }

        [Fact]
        public void NotificationsPageClearTheUnreadBadgeAndOpenTheirTarget()
        {
            using var phone = new Phone();
            for (var i = 1; i <= 20; i++)
            {
                phone.Admin("/_admin/notification?client=068C100001&type=3&title=Tin%20" + i + "&content=Tin");
            }
            phone.LogInPastTheGuide();
            phone.WaitFor("label: 9+");
            phone.Tap("notification-bell-icon.json");
            phone.WaitFor("page NotiPage", "- Tin 20 |", "- Tin 1 |");
            Assert.DoesNotContain("Bảo trì hệ thống", phone.Screen);
            phone.Do("scroll");
            phone.WaitFor("Lệnh khớp |", "Thông báo quyền |", "Bảo trì hệ thống |");
            phone.Do("back");
            phone.WaitFor("page OverviewPage");
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !phone.Screen.Contains("label: 9+"), 10000));
            Open(phone, "Thông báo");
            phone.WaitFor("page NotiPage", "- Tin 1 |");
            phone.Do("scroll");
            phone.WaitFor("Thông báo quyền |");
            phone.Tap("Thông báo quyền");
            phone.WaitFor("page ReportAssetPage", "Báo cáo tài sản");
        }

        [Fact]
        public void APushOpensNotiPageOrTheInvestmentReportItNames()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Do("intent target=TRADE data={\"type\":\"1\"}");
            phone.WaitFor("page NotiPage", "Lệnh khớp |");
            phone.Tap("Lệnh khớp");
            phone.WaitFor("page TodayOrdersPage");
            phone.Do("back");
            phone.WaitFor("page NotiPage");
            phone.Do("back");
            phone.WaitFor("page OverviewPage");
            phone.Do("intent target=TRADE data={\"type\":\"9400\",\"url\":\"" + phone.Server + "/investmentadvisoryreport/?id=7\"}");
            phone.WaitFor("page InvestmentReportPage", "path: /investmentadvisoryreport/?id=7&device=mobile");
        }

        [Fact]
        public void APushReceivedOnTheNotificationsPageShowsTheNewNotice()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Tap("notification-bell-icon.json");
            phone.WaitFor("page NotiPage", "Lệnh khớp |");
            phone.Admin("/_admin/notification?client=068C100001&type=1&title=Khớp%20FPT&content=FPT");
            phone.Do("push type=1");
            phone.WaitFor("page NotiPage", "- Khớp FPT |");
            // Back from the notification settings, the page still takes live notices.
            phone.Tap("icon_menu_setting.svg");
            phone.WaitFor("page SettingNotiPage");
            phone.Do("back");
            phone.WaitFor("page NotiPage", "- Khớp FPT |");
            // The gateway stamps notices to the second; the page asks for those after its newest.
            System.Threading.Thread.Sleep(1000);
            phone.Admin("/_admin/notification?client=068C100001&type=1&title=Khớp%20VNM&content=VNM");
            phone.Do("push type=1");
            phone.WaitFor("page NotiPage", "- Khớp VNM |");
        }

        [Fact]
        public void NotificationSoundStaysOffAfterARestart()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            Open(phone, "Cài đặt");
            phone.Tap("Cài đặt thông báo");
            phone.WaitFor("page SettingNotiPage", "#SwitchSoundNoti: ON");
            phone.Tap("SwitchSoundNoti");
            phone.WaitFor("#SwitchSoundNoti: OFF");
            using var again = new Phone(phone);
            phone.Quit();
            again.LogIn("068C100001", "An@123456");
            again.WaitFor("Thị trường", "Tài sản");
            Open(again, "Cài đặt");
            again.Tap("Cài đặt thông báo");
            again.WaitFor("page SettingNotiPage", "#SwitchSoundNoti: OFF", "#SwitchPushNoti: ON");
        }
    }
}
