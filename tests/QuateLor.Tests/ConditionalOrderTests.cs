using System.Threading;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The conditional-order issue's jobs, tried as a user would: a stop-loss order cancelled, then one fired by the
    /// market into today's orders; the app's own message for an empty activation price; an odd-lot sale with its
    /// history and cancel.
    /// </summary>
    public class ConditionalOrderTests
    {
        private const string CancelIcon = "QuateLor.Portable.Resources.Svg.icon_cancel.svg";

        /// <summary>Logs the margin client (the one holding an odd lot) in, closes the guide and opens a menu item.</summary>
        private static Phone Open(string item)
        {
            var phone = new Phone();
            phone.LogInPastTheGuide("068C100002", "Binh@2024");
            phone.Do("menu");
            phone.WaitFor("--- menu ---", item);
            phone.Tap(item);
            return phone;
        }

        private static void PlaceStopLoss(Phone phone, string activePrice)
        {
            phone.Tap("PlaceTab");
            phone.Type("StockCodeEntry", "FTC");
            phone.Type("QuantityEntry", "100");
            phone.Type("ActivePriceEntry", activePrice);
            phone.Tap("PlaceButton");
            phone.WaitFor("Cắt lỗ: Bán 100 FTC - Giá: MP");
            phone.Tap("Xác nhận");
            phone.WaitFor("Gửi lệnh thành công");
            phone.Tap("Đóng");
        }

        [Fact]
        public void StopLossSellIsCancelledThenAnotherFiresIntoTodaysOrders()
        {
            using var phone = Open("Lệnh điều kiện EzStoploss");
            phone.WaitFor("page ConditionalOrderPage", "label #TypeLabel: Cắt lỗ - Bán");
            PlaceStopLoss(phone, "93.5");
            phone.WaitFor(CancelIcon + " | FTC | 100 | MP | Chờ kích hoạt");
            phone.Tap(CancelIcon);
            phone.WaitFor("page DetailConditionalOrderBookPage", "93,500");
            phone.Tap("Hủy lệnh");
            phone.WaitFor("Hủy lệnh thành công");
            phone.Tap("QuateLor.Portable.Resources.Svg.delete.svg");
            phone.WaitFor("- FTC | 100 | MP | Đã hủy");

            PlaceStopLoss(phone, "93.5");
            phone.Admin("/_admin/price?code=FTC&price=93.5");
            phone.Tap("btnSearch");
            phone.WaitFor("- FTC | 100 | MP | Đã kích hoạt", "- FTC | 100 | MP | Đã hủy");
            phone.Tap("_picker");
            phone.Tap("Đã hủy");
            phone.Tap("btnSearch");
            Assert.True(SpinWait.SpinUntil(() => !phone.Screen.Contains("Đã kích hoạt"), 10000));
            phone.WaitFor("picker #_picker: Đã hủy", "- FTC | 100 | MP | Đã hủy");
            phone.Do("menu");
            phone.WaitFor("--- menu ---");
            phone.Tap("Lệnh trong ngày");
            phone.WaitFor("page TodayOrdersPage", "- FTC | 100 | MP | 0 | Đã khớp | Thường | HOSE | Bán");
        }

        [Fact]
        public void AnEmptyActivationPriceShowsTheAppsMessage()
        {
            using var phone = Open("Lệnh điều kiện EzStoploss");
            phone.WaitFor("page ConditionalOrderPage");
            phone.Type("StockCodeEntry", "FTC");
            phone.Type("QuantityEntry", "100");
            phone.Tap("PlaceButton");
            phone.WaitFor("--- alert ---", "Vui lòng nhập giá kích hoạt");
        }

        [Fact]
        public void OddLotSaleShowsInItsHistoryAndIsCancelled()
        {
            using var phone = Open("Bán chứng khoán lô lẻ");
            phone.WaitFor("page OddLotPage", "| GSA | 37 | 66,100 | 2,445,700 | HOSE");
            phone.Tap("QuateLor.Portable.Resources.Svg.icon_cycle_uncheck.svg");
            phone.WaitFor("icon_cycle_check_red.svg | GSA");
            phone.Type("EntryPassWord", "445566");
            phone.Tap("ButtonSell");
            phone.WaitFor("| GSA | 37 | 66,100 | 2,445,700 | Gửi lệnh thành công | HOSE");
            phone.Tap("Lịch sử bán lô lẻ");
            phone.WaitFor("page OddLotSaleHistoryPage");
            phone.Tap("SearchButton");
            phone.WaitFor(CancelIcon + " | GSA |", "| 37 | Bán lô lẻ | 66,100 | Chờ xử lý");
            phone.Tap(CancelIcon);
            phone.WaitFor("Bạn có muốn hủy lệnh bán lô lẻ này?");
            phone.Tap("OK");
            phone.WaitFor("Hủy lệnh lô lẻ", "Gửi lệnh thành công");
            phone.Tap("OK");
            phone.WaitFor("| 37 | Bán lô lẻ | 66,100 | Đã hủy");
        }
    }
}
