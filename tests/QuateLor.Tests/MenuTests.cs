using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The menu issue's jobs, tried as a user would: the side menu (job 5), settings and language
    /// (38), the account web pages (37), the investment-advisory pages (39) and the guide (40).
    /// </summary>
    public class MenuTests
    {
        /// <summary>Opens the side menu once its items are built and taps one.</summary>
        private static string Open(Phone phone, string item)
        {
            phone.Do("menu");
            var menu = phone.WaitFor("--- menu ---", "- Cài đặt");
            phone.Tap(item);
            return menu;
        }

        [Fact]
        public void MenuFollowsTheClientsProductsStarsFavouritesAndShowsTheContactPopup()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Do("menu");
            var menu = phone.WaitFor("--- menu ---", "- Thông báo | 2", "- Báo cáo đầu tư", "- Cài đặt");
            Assert.DoesNotContain("Ký quỹ/Cầm cố", menu);
            Assert.DoesNotContain("Giao dịch phái sinh", menu);
            phone.Tap("MenuEditIcon");
            phone.WaitFor("MenuDoneIcon");
            phone.Tap("Cài đặt");
            phone.Tap("MenuDoneIcon");
            phone.WaitFor("- Yêu thích\n  - Cài đặt\n  - Thị trường");
            phone.Tap("Liên hệ");
            phone.WaitFor("--- popup ---", "1900 6000");
            phone.Tap("1900 6000");
            phone.Tap("LogoutIcon");
            phone.Tap("Đăng xuất");
            phone.LogIn("068C100002", "Binh@2024");
            phone.WaitFor("Thị trường", "Tài sản");
            Open(phone, "Ký quỹ/Cầm cố");
            phone.WaitFor("- Ký quỹ/Cầm cố | Danh sách hợp đồng ký quỹ | Chứng khoán ký quỹ", "- Giao dịch phái sinh");
        }

        [Fact]
        public void SettingsOfferTheUpdateSwitchToEnglishAndClearTheCache()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Admin("/_admin/version?product=MA_A2&version=9.0.0");
            Open(phone, "Cài đặt");
            phone.WaitFor("page SettingPage: Cài đặt", "Cập nhật ngay");
            phone.Admin("/_admin/version?product=MA_A2&version=3.11.0");
            phone.Tap("English");
            phone.WaitFor("page SettingPage: Settings", "Clear cache");
            phone.Do("menu");
            phone.WaitFor("--- menu ---", "- News", "- Events calendar", "- Settings");
            phone.Do("menu");
            phone.Tap("Clear cache");
            phone.WaitFor("--- alert ---", "return to the login screen");
            phone.Tap("OK");
            phone.WaitFor("page LoginPage", "(Username)", "Remember me");
            phone.Type("Username", "068C100001");
            phone.Type("Password", "An@123456");
            phone.Tap("Log in");
            phone.WaitFor("Market", "Assets", "Place order");
        }

        [Fact]
        public void AccountPagesLoadWithTheSessionCookieUntilTheSessionEnds()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            Open(phone, "Nguyễn Văn An");
            phone.WaitFor("page AccountInfoPage", "path: /home", "cookie aspfpt_language: VN", "session: 068C100001 Nguyễn Văn An");
            Open(phone, "Mật khẩu");
            phone.WaitFor("Tùy chọn mật khẩu", "Quản lý RSA token");
            phone.Tap("Đổi mật khẩu đăng nhập");
            phone.WaitFor("page ChangePasswordPage", "path: /account/changePassword", "session: 068C100001");
            phone.Admin("/_admin/expire?client=068C100001");
            Open(phone, "Góp ý");
            phone.WaitFor("page LoginPage", "Phiên đăng nhập đã hết hạn. Vui lòng đăng nhập lại.");
        }

        [Fact]
        public void AdvisedClientOpensMyAdvisorAndRatesTheBroker()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide("068C100002", "Binh@2024");
            Assert.DoesNotContain("Báo cáo đầu tư", Open(phone, "Chuyên viên tư vấn của tôi"));
            phone.WaitFor("page MyAdvisorPage", "advisor: Trần Thị Mai");
            Open(phone, "Đánh giá chuyên viên");
            phone.WaitFor("page RatingBrokerPage", "path: /ratingbroker/", "session: 068C100002 Trần Thị Bình");
        }

        [Fact]
        public void TutorialShowsEachGuideAndMarksItSeenAndTheFirstRunGuideShowsOnce()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            Assert.Contains("- Hướng dẫn sử dụng ứng dụng | 2", Open(phone, "Hướng dẫn sử dụng ứng dụng"));
            phone.WaitFor("page TutorialPage", "- Hướng dẫn đặt lệnh EzStoploss | Mới");
            phone.Tap("Hướng dẫn đặt lệnh EzStoploss");
            phone.WaitFor("page GuidePoup", "guide_ezstoploss_1.png");
            phone.Tap("ArrowRight");
            phone.WaitFor("guide_ezstoploss_2.png", "ArrowLeft");
            phone.Tap("Đóng");
            phone.WaitFor("- Hướng dẫn đặt lệnh EzStoploss\n", "- Hướng dẫn sử dụng ứng dụng | Mới");
            phone.Do("menu");
            phone.WaitFor("- Hướng dẫn sử dụng ứng dụng | 1");
            using var again = new Phone(phone);
            phone.Quit();
            again.LogIn("068C100001", "An@123456");
            again.WaitFor("page OverviewPage");
            System.Threading.Thread.Sleep(4000);
            Assert.DoesNotContain("page GuidePoup", again.Screen);
        }
    }
}
