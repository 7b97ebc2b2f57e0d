using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The custody issue's jobs, tried as a user would: (32) right exercise with its cash dividend, rights issue and
    /// voting lists, a right's detail, registering to buy rights and the exercise history; (33) advancing a cash
    /// dividend, its history and cancelling it.
    /// </summary>
    public class CustodyTests
    {
        /// <summary>Moves the stand-in's advance window (its clock's hours).</summary>
        private static void AdvanceHours(Phone phone, string begin, string end)
        {
            phone.Admin("/_admin/advance_hours?begin=" + begin + "&end=" + end);
        }

        /// <summary>Logs the cash client in, closes the first-run guide and opens right exercise from the menu.</summary>
        private static void OpenRights(Phone phone)
        {
            phone.LogInPastTheGuide();
            phone.Do("menu");
            phone.WaitFor("--- menu ---", "- Thực hiện quyền");
            phone.Tap("Thực hiện quyền");
            phone.WaitFor("page RightExercisePage", "button #BtnSearch");
        }

        /// <summary>Waits for an alert showing the text, taps the button given and gives the page a moment to finish with it.</summary>
        private static void Answer(Phone phone, string text, string button)
        {
            phone.WaitFor("--- alert ---", text);
            phone.Tap(button);
            phone.Do("wait 500");
        }

        /// <summary>Opens a list of rights and waits for its row and for the page to be done turning the arrow (it ignores taps till then).</summary>
        private static void Expand(Phone phone, string header, string row)
        {
            phone.Tap(header);
            Assert.True(System.Threading.SpinWait.SpinUntil(() => phone.Screen.Contains(row) && !phone.Screen.Contains("busy #Indicator"), 10000));
        }

        /// <summary>From the right exercise page's menu to the advance order of the cash dividend.</summary>
        private static void OpenAdvance(Phone phone)
        {
            phone.Tap("Source3");
            phone.WaitFor("label: Lịch sử ứng trước cổ tức");
            phone.Tap("Ứng trước cổ tức");
            phone.WaitFor("page CashDividendAdvancePage", "- VSM.CT.01 | 1,140,000 | Ứng trước");
            phone.Tap("Ứng trước");
            phone.WaitFor("page AdvanceBeforeDividendPage", "entry #EntryAdvanceValue");
        }

        [Fact]
        public void RightExerciseListsTheThreeKindsOfRightFiltersThemByStatusAndOpensACashDividend()
        {
            using var phone = new Phone();
            OpenRights(phone);
            Expand(phone, "Quyền mua", "- HPS | (Chưa thực hiện) | Hạn nộp tiền :");
            Expand(phone, "Quyền biểu quyết", "list #ListVote:\n  - SHN | Ngày chốt quyền :");
            Expand(phone, "Cổ tức tiền và cổ phiếu", "- VSM | (Chưa thực hiện) | Cổ tức bằng tiền | Chi tiết");
            phone.WaitFor("- SHN | (Chờ giao dịch) | Cổ tức bằng cổ phiếu");
            phone.Type("PickerStatus", "Chưa thực hiện");
            phone.Tap("BtnSearch");
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !phone.Screen.Contains("- SHN | (Chờ giao dịch)") && !phone.Screen.Contains("busy #Indicator"), 10000));
            phone.WaitFor("- VSM | (Chưa thực hiện)", "- HPS | (Chưa thực hiện)");
            phone.Tap("Chi tiết in row VSM");
            phone.WaitFor("page RightsDetailsPage", "label: VSM.CT.01", "label: 12%", "label: Quyền được hưởng\nlabel: 1,200,000");
        }

        [Fact]
        public void BuyingRightsChecksThePasswordAndTheEntitlementAndIsListedInTheHistory()
        {
            using var phone = new Phone();
            OpenRights(phone);
            Expand(phone, "Quyền mua", "- HPS | (Chưa thực hiện)");
            phone.Tap("Chi tiết in row HPS");
            phone.WaitFor("page BuyingRequestDetailsPage", "label: Số CP còn được mua\nlabel: 500", "label: 250,000,000");
            phone.Type("EntryQuantity", "600");
            phone.Type("EntryTradingPassword", "000000");
            phone.Tap("BtnRegister");
            Answer(phone, "Đăng ký mua 600 cổ phiếu HPS (quyền HPS.QM.01), số tiền 6,000,000?", "Xác nhận");
            Answer(phone, "Mật khẩu giao dịch không đúng", "Đóng");
            phone.Type("EntryTradingPassword", "112233");
            phone.Tap("BtnRegister");
            Answer(phone, "Đăng ký mua 600 cổ phiếu", "Xác nhận");
            Answer(phone, "Số lượng đăng ký mua vượt quá số lượng được mua còn lại.", "Đóng");
            phone.Type("EntryQuantity", "200");
            phone.Tap("BtnRegister");
            Answer(phone, "Đăng ký mua 200 cổ phiếu", "Xác nhận");
            Answer(phone, "Đăng ký mua thành công", "Đóng");
            phone.WaitFor("label: Số CP còn được mua\nlabel: 300", "label: Đã nộp một phần", "label: 248,000,000");
            phone.Tap("BtnHistory");
            phone.WaitFor("page RightsExerciseHistoryPage", "| Đăng ký mua | 5,000 | 2,000,000 | 2,000,000 | 200 | Đã duyệt |");
        }

        [Fact]
        public void ACashDividendIsAdvancedListedInTheHistoryAndCancelled()
        {
            using var phone = new Phone();
            AdvanceHours(phone, "00:00", "23:59");
            OpenRights(phone);
            OpenAdvance(phone);
            phone.Type("EntryAdvanceValue", "1,000,000");
            phone.Type("passTrading", "112233");
            phone.Tap("BtnConfirm");
            Answer(phone, "Ứng trước 1,000,000 từ quyền VSM.CT.01: phí 7,444, thực nhận 992,556?", "Xác nhận");
            Answer(phone, "Đặt lệnh ứng trước thành công", "Đóng");
            phone.WaitFor("label: Số tiền đang chờ ứng\nlabel: 1,000,000");
            phone.Tap("BtnHistory");
            phone.WaitFor("page HistoryCashDividendAdvancePage", "| 1,000,000 | 7,444 | 992,556 | VSM.CT.01 | Ứng trước cổ tức bằng tiền | Chờ duyệt");
            phone.Tap("Chờ duyệt");
            Answer(phone, "Hủy khoản ứng trước", "Xác nhận");
            Answer(phone, "Hủy ứng trước thành công", "Đóng");
            phone.WaitFor("| 992,556 | VSM.CT.01 | Ứng trước cổ tức bằng tiền | Đã hủy");
            phone.Do("back");
            phone.WaitFor("page AdvanceBeforeDividendPage", "- VSM.CT.01 | 1,140,000 |");
        }

        [Fact]
        public void AnAdvanceAboveTheMaximumIsBroughtDownAndNoneIsTakenOutOfHours()
        {
            using var phone = new Phone();
            AdvanceHours(phone, "00:00", "23:59");
            OpenRights(phone);
            OpenAdvance(phone);
            phone.Type("EntryAdvanceValue", "2,000,000");
            phone.Type("passTrading", "112233");
            phone.Tap("BtnConfirm");
            Answer(phone, "Số tiền yêu cầu vượt quá số tiền có thể ứng và đã được điều chỉnh về mức tối đa", "Đóng");
            phone.WaitFor("(Số tiền đề nghị ứng): 1140000");
            AdvanceHours(phone, "00:00", "00:01");
            phone.Tap("BtnConfirm");
            Answer(phone, "Đã hết thời gian ứng trước cổ tức trong ngày", "Đóng");
            phone.Do("back");
            phone.Do("back");
            phone.WaitFor("page RightExercisePage");
            phone.Tap("Source3");
            phone.Tap("Ứng trước cổ tức");
            phone.WaitFor("--- alert ---", "Đã hết thời gian ứng trước cổ tức trong ngày");
        }
    }
}
