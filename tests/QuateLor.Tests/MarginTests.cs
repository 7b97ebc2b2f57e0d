using System;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The margin issue's jobs, tried as the margin client would: repaying and renewing a margin
    /// contract, mortgaging a stock, the MarPro detail and a credit-limit request with its history.
    /// </summary>
    public class MarginTests
    {
        private const string Contract = "MC068C100002-01";

        /// <summary>Logs the margin client in, closes the first-run guide and opens a menu item of a group.</summary>
        private static void Open(Phone phone, string group, string item)
        {
            phone.LogInPastTheGuide("068C100002", "Binh@2024");
            phone.OpenMenuItem(group, item);
        }

        [Fact]
        public void RepayingPartOfAContractLowersItsDebtAndPayingMoreShowsTheGatewaysMessage()
        {
            using var phone = new Phone();
            Open(phone, "Ký quỹ/Cầm cố", "Danh sách hợp đồng ký quỹ");
            phone.WaitFor("- FTC | " + Contract + " | 120,000,000 |");
            phone.Tap(Contract);
            phone.WaitFor("page DetailContractMarginPage", "button #PayMarginButton");
            phone.Tap("PayMarginButton");
            phone.WaitFor("icon_cycle_check_green.svg | " + Contract);
            phone.Type("PayAmountEntry", "200000000");
            phone.Type("PasswordEntry", "445566");
            phone.Tap("PayButton");
            phone.WaitFor("--- alert ---", "Số tiền trả vượt quá dư nợ của hợp đồng.");
            phone.Tap("Đóng");
            phone.Type("PayAmountEntry", "10000000");
            phone.Tap("PayButton");
            phone.WaitFor("Trả nợ hợp đồng ký quỹ thành công");
            phone.Tap("Đóng");
            phone.Tap("Hợp đồng");
            phone.WaitFor("- FTC | " + Contract + " | 110,000,000 |");
        }

        [Fact]
        public void RenewingAContractMovesItsEndDate()
        {
            using var phone = new Phone();
            Open(phone, "Ký quỹ/Cầm cố", "Danh sách hợp đồng ký quỹ");
            phone.WaitFor(Contract + " | 120,000,000 | 15/01/2025 |");
            phone.Tap("Gia hạn");
            phone.Tap("icon_cycle_uncheck in row " + Contract);
            phone.Type("PasswordEntry", "445566");
            phone.Tap("RenewButton");
            phone.WaitFor("Gia hạn hợp đồng ký quỹ thành công");
            phone.Tap("Đóng");
            phone.Tap("Hợp đồng");
            phone.WaitFor(Contract + " | 120,000,000 | " + DateTime.Today.AddDays(90).ToString("dd/MM/yyyy") + " |");
        }

        [Fact]
        public void MortgagingAStockWithinItsLendingValueAddsALoanContract()
        {
            using var phone = new Phone();
            Open(phone, "Ký quỹ/Cầm cố", "Chứng khoán ký quỹ");
            phone.WaitFor("page MorSecuritiesPage", "| MWX | 48,900 | 50% | 2,000 |");
            phone.Tap("icon_cycle_uncheck in row MWX");
            phone.Type("MorQuantityEntry", "5000");
            phone.WaitFor("--- alert ---", "Khối lượng không hợp lệ");
            phone.Tap("Đóng");
            phone.Type("MorQuantityEntry", "1000");
            phone.Type("PasswordEntry", "445566");
            phone.WaitFor("| MWX | 48,900 | 50% | 2,000 | 1,000 | 24,450,000");
            phone.Type("morEntry", "90000000");
            phone.WaitFor("--- alert ---", "Số tiền yêu cầu không hợp lệ");
            phone.Tap("Đóng");
            phone.Type("morEntry", "30000000");
            phone.Tap("MortgageButton");
            phone.WaitFor("| 30,000,000 | Số tiền vay vượt quá giá trị cho vay của chứng khoán.");
            phone.Type("morEntry", "20000000");
            phone.Tap("MortgageButton");
            phone.WaitFor("| MWX | 48,900 | 50% | 1,000 | 0 | 0 | Gửi lệnh thành công");
            phone.Tap("MortgageButton");
            phone.WaitFor("--- alert ---", "Vui lòng chọn hợp đồng");
            phone.Tap("Đóng");
            phone.OpenMenuItem("Ký quỹ/Cầm cố", "Danh sách hợp đồng ký quỹ");
            Assert.DoesNotContain("MG068C100002-02", phone.WaitFor("- MWX | MG068C100002-01 | 20,000,000 |"));
        }

        [Fact]
        public void MarProDetailAndALimitRequestPendingInTheHistoryThenCancelled()
        {
            using var phone = new Phone();
            Open(phone, "MarPro", "Quản lý MarPro");
            phone.WaitFor("page ManagerMarProPage", "300,000,000", "120,000,000");
            phone.Tap("CHỨNG KHOÁN KÝ QUỸ");
            phone.WaitFor("- FTC | 3,000 |");
            phone.OpenMenuItem("MarPro", "Thay đổi hạn mức");
            phone.WaitFor("page LimitChangePage", "300,000,000");
            phone.Type("LimitNewEntry", "400000000");
            phone.Type("Password", "445566");
            phone.Tap("Xác nhận");
            phone.WaitFor("Gửi yêu cầu thay đổi hạn mức thành công");
            phone.Tap("Đóng");
            phone.Tap("Source3");
            phone.Tap("Lịch sử thay đổi hạn mức");
            phone.WaitFor("page LimitChangeHistoryPage", "| 300,000,000 | 400,000,000 | 0 | Chờ duyệt |");
            phone.Tap("icon_cancel in row 400,000,000");
            phone.Tap("OK");
            phone.WaitFor("Hủy yêu cầu thay đổi hạn mức thành công");
            phone.Tap("OK");
            phone.WaitFor("list #dataGrid: (empty)");
        }
    }
}
