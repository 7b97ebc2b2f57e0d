using System;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The money transfer issue's jobs, tried as a user would: (27) the beneficiary directory with the bank, province
    /// and branch pickers, and transfers to a beneficiary, another account and the derivatives account; (28) the
    /// transfer history over a date range and cancelling a pending transfer.
    /// </summary>
    public class TransferTests
    {
        private const string EditIcon = "QuateLor.Portable.Resources.Svg.icon_edit.svg";

        /// <summary>Logs in, closes the guide a fresh install shows and opens the money transfer tab.</summary>
        private static void OpenTransfers(Phone phone, string client, string password)
        {
            phone.LogInPastTheGuide(client, password);
            phone.Tap("Chuyển tiền");
            phone.WaitFor("page TransfersPage", "cashAvailable: ");
        }

        /// <summary>The internal tab with the other seed client picked as the receiver.</summary>
        private static void InternalTo(Phone phone, string account)
        {
            phone.Tap("Nội bộ");
            phone.WaitFor("picker #receiver");
            phone.Type("receiver", account);
            phone.WaitFor("label #receiverName: Trần Thị Bình");
        }

        /// <summary>Waits for an alert showing the text, taps its OK and gives the page a moment to finish with it.</summary>
        private static void Ok(Phone phone, string text)
        {
            phone.WaitFor("--- alert ---", text);
            phone.Tap("OK");
            phone.Do("wait 500");
        }

        private static void Confirm(Phone phone, string question, string answer)
        {
            Ok(phone, question);
            Ok(phone, answer);
        }

        [Fact]
        public void ABeneficiaryIsAddedThroughTheBankProvinceAndBranchPickersEditedAndDeleted()
        {
            using var phone = new Phone();
            OpenTransfers(phone, "068C100001", "An@123456");
            phone.Tap("directories");
            phone.WaitFor("page DirectoriesPage");
            phone.Tap("icon_add_green");
            phone.WaitFor("page AddDirectoriesPage");
            phone.Type("Nhập số tài khoản", "0123456789");
            phone.Type("DirectoryName", "NGUYEN VAN TEST");
            phone.Tap("Ngân hàng thụ hưởng");
            phone.WaitFor("page BankPage", "- Ngân hàng TMCP Nam Hải");
            phone.Tap("Ngân hàng TMCP Nam Hải");
            phone.WaitFor("page ProvincePage", "- Hà Nội");
            phone.Tap("Hà Nội");
            phone.WaitFor("page BranchPage", "- CN Hoàn Kiếm");
            phone.Tap("CN Hoàn Kiếm");
            phone.WaitFor("label: Ngân hàng TMCP Nam Hải - CN Hoàn Kiếm");
            phone.Type("Tên gợi nhớ", "Anh Test");
            phone.Tap("Lưu");
            Ok(phone, "Lưu người thụ hưởng");
            phone.WaitFor("- Anh Test | 0123456789 | NGUYEN VAN TEST | Ngân hàng TMCP Nam Hải - CN Hoàn Kiếm");
            phone.Tap(EditIcon);
            phone.WaitFor("page AddDirectoriesPage", "button: Xóa");
            phone.Type("Tên gợi nhớ", "Chi Test");
            phone.Tap("Lưu");
            Ok(phone, "Sửa người thụ hưởng");
            phone.WaitFor("- Chi Test | 0123456789");
            phone.Tap(EditIcon);
            phone.WaitFor("page AddDirectoriesPage", "button: Xóa");
            phone.Tap("Xóa");
            Confirm(phone, "Bạn có chắc muốn xóa người thụ hưởng này?", "Xóa người thụ hưởng");
            phone.WaitFor("page DirectoriesPage", "list: (empty)");
        }

        [Fact]
        public void ALimitedClientTransfersToItsRegisteredBeneficiaryAndToTheDerivativesAccount()
        {
            using var phone = new Phone();
            OpenTransfers(phone, "068C100002", "Binh@2024");
            phone.WaitFor("cashAvailable: 80,000,000", "button: Phái sinh");
            phone.Tap("directories");
            phone.WaitFor("- Tài khoản lương | 0011002233 | TRAN THI BINH", "icon_edit_gray", "icon_add_ciclre_gray");
            phone.Tap("Tài khoản lương");
            phone.WaitFor("page TransfersPage", "(Tên người thụ hưởng): TRAN THI BINH");
            phone.Type("cashBank", "1,000,000");
            phone.Type("inputContent", "Tien luong");
            phone.Type("tradingPassword", "445566");
            phone.Tap("transfer");
            Confirm(phone, "Chuyển 1,000,000 đến TRAN THI BINH - 0011002233 (Ngân hàng TMCP Thăng Long - CN Cầu Giấy), phí 10,000?",
                "Đặt lệnh chuyển tiền thành công");
            phone.WaitFor("cashAvailable: 78,990,000");
            phone.Tap("Phái sinh");
            phone.WaitFor("entry #cashOther");
            phone.Type("cashOther", "5,000,000");
            phone.Type("contentOther", "Ky quy");
            phone.Type("passwordOther", "445566");
            phone.Tap("transferOther");
            Confirm(phone, "Chuyển 5,000,000 sang tài khoản phái sinh?", "Đặt lệnh chuyển tiền thành công");
            phone.WaitFor("cashAvailable: 73,990,000");
        }

        [Fact]
        public void HistoryListsAPendingTransferCancelGivesTheCashBackAndTheRangeFiltersIt()
        {
            using var phone = new Phone();
            OpenTransfers(phone, "068C100001", "An@123456");
            InternalTo(phone, "068C100002");
            phone.Type("cashOther", "2,000,000");
            phone.Type("contentOther", "Tra no");
            phone.Type("passwordOther", "112233");
            phone.Tap("transferOther");
            Confirm(phone, "Chuyển 2,000,000 đến Trần Thị Bình - 068C100002 (Công ty Chứng khoán QuateLor), phí 0?",
                "Đặt lệnh chuyển tiền thành công");
            phone.WaitFor("cashAvailable: 248,000,000");
            phone.Tap("Source3");
            phone.WaitFor("page HistoryTransfersPage", "| 2,000,000 | 0 | Chờ xử lý |");
            phone.Tap("QuateLor.Portable.Resources.Svg.icon_cancel.svg");
            Confirm(phone, "Bạn có muốn hủy lệnh chuyển tiền này?", "Hủy lệnh chuyển tiền");
            phone.WaitFor("| 2,000,000 | 0 | Đã hủy | Trần Thị Bình | 068C100002 |");
            var lastMonth = DateTime.Today.AddMonths(-1);
            var day = new DateTime(lastMonth.Year, lastMonth.Month, 28).ToString("dd/MM/yyyy");
            foreach (var end in new[] { "FromDate", "ToDate" })
            {
                phone.Tap(end);
                phone.WaitFor("page CalendarPage");
                phone.Tap("LeftBtn");
                phone.Tap("28");
                phone.Tap("Xong");
                phone.WaitFor("label #" + end + ": " + day);
            }
            phone.Tap("btnSearch");
            phone.WaitFor("list #DataGridTransferHis: (empty)");
            phone.Tap("QuateLor.Portable.Resources.Svg.delete.svg");
            phone.WaitFor("page TransfersPage", "cashAvailable: 250,000,000");
        }

        [Fact]
        public void TransferRefusesAnEmptyAmountMoreThanTheCashAndAWrongTradingPassword()
        {
            using var phone = new Phone();
            OpenTransfers(phone, "068C100001", "An@123456");
            InternalTo(phone, "068C100002");
            phone.Type("contentOther", "Thu");
            phone.Type("passwordOther", "112233");
            phone.Tap("transferOther");
            Ok(phone, "Vui lòng nhập số tiền chuyển");
            phone.Type("cashOther", "300,000,000");
            phone.Tap("transferOther");
            Confirm(phone, "Chuyển 300,000,000 đến", "Số tiền chuyển và phí vượt quá số dư có thể chuyển.");
            phone.Type("cashOther", "1,000");
            phone.Type("passwordOther", "999999");
            phone.Tap("transferOther");
            Confirm(phone, "Chuyển 1,000 đến", "Mật khẩu giao dịch không đúng.");
        }
    }
}
