using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The start issue's jobs, tried as a user would: start, log in, first log-in, update and
    /// maintenance prompts, log out.
    /// </summary>
    public class StartTests
    {
        private const string MainTabs = "Thị trường";

        [Fact]
        public void AppStartsOnTheLogInPage()
        {
            using var phone = new Phone();
            phone.WaitFor("page LoginPage", "(Tên đăng nhập)", "(Mật khẩu)", "Ghi nhớ tài khoản");
        }

        [Fact]
        public void LogInOpensTheMainPageWithItsFiveTabs()
        {
            using var phone = new Phone();
            phone.LogIn("068C100001", "An@123456");
            phone.WaitFor(MainTabs, "Tài sản", "Đặt lệnh", "Sửa/Hủy lệnh", "Chuyển tiền");
        }

        [Fact]
        public void LogInRefusesAnEmptyThenAWrongPassword()
        {
            using var phone = new Phone();
            phone.WaitFor("page LoginPage");
            phone.Type("Tên đăng nhập", "068C100001");
            phone.Tap("Đăng nhập");
            phone.WaitFor("--- alert ---", "Vui lòng nhập đầy đủ thông tin");
            phone.Tap("OK");
            phone.Type("Mật khẩu", "wrong-pass1");
            phone.Tap("Đăng nhập");
            phone.WaitFor("Tên đăng nhập hoặc mật khẩu không đúng.");
        }

        [Fact]
        public void FirstLogInChangesThePasswordThenLogsInWithTheNewOne()
        {
            using var phone = new Phone();
            phone.LogIn("068C100003", "Cuong@111");
            phone.WaitFor("page ChangePassFirstPage2");
            phone.Type("CurrentLoginPassEntry", "Cuong@111");
            phone.Type("NewLoginPassEntry", "Cuong@2026");
            phone.Type("ConfirmNewLoginPassEntry", "Cuong@2026");
            phone.Type("CurrentTradePassEntry", "778899");
            phone.Type("NewTradePassEntry", "123456");
            phone.Type("ConfirmNewTradePassEntry", "123456");
            phone.Tap("Xác nhận");
            phone.WaitFor("--- alert ---", "Đổi mật khẩu thành công");
            phone.Tap("OK");
            phone.LogIn("068C100003", "Cuong@2026");
            phone.WaitFor(MainTabs);
        }

        [Fact]
        public void AClientMadeToChangeThePasswordDoesItOnTheAccountsSite()
        {
            using var first = new Phone();
            first.LogInPastTheGuide();
            first.Admin("/_admin/requirepasswordchange?client=068C100001");
            using var phone = new Phone(first);
            first.Quit();
            phone.LogIn("068C100001", "An@123456");
            phone.WaitFor("page ChangePassWordFirstPage", "input (NewPass)");
            phone.Type("OldPass", "An@123456");
            phone.Type("NewPass", "An@654321");
            phone.Tap("Đổi mật khẩu");
            phone.WaitFor("Đổi mật khẩu thành công");
            phone.Tap("delete.svg");
            phone.LogIn("068C100001", "An@654321");
            phone.WaitFor(MainTabs, "- VSM |");
        }

        [Fact]
        public void ANewerPublishedVersionAndMaintenanceArePrompted()
        {
            using (var phone = new Phone())
            {
                phone.WaitFor("Đăng nhập");
                phone.Admin("/_admin/shovel?status=0&from=08:00%2013/12/2026&to=18:00%2013/12/2026");
                phone.LogIn("068C100001", "An@123456");
                phone.WaitFor("page UpdateSystemPopupPage", "18:00, ngày 13/12/2026");
                phone.Admin("/_admin/shovel?status=1");
                phone.Admin("/_admin/version?product=MA_A2&version=9.0.0");
                using var again = new Phone(phone);
                phone.Quit();
                again.WaitFor("page UpdateAppPage");
                again.Admin("/_admin/version?product=MA_A2&version=3.11.0");
                again.Admin("/_admin/shovel?status=0&from=08:00%2013/12/2026&to=18:00%2013/12/2026");
                using var third = new Phone(again);
                again.Quit();
                third.WaitFor("page UpdateSystemPopupPage");
            }
        }

        [Fact]
        public void LogOutFromTheMenuReturnsToLogIn()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Do("menu");
            phone.Tap("LogoutIcon");
            phone.WaitFor("Bạn có muốn đăng xuất?");
            phone.Tap("Đăng xuất");
            phone.WaitFor("page LoginPage");
        }
    }
}
