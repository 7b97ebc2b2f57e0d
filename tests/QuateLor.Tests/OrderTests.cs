using System.Threading;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The orders issue's jobs, tried as a user would: place an order (job 21), modify and cancel it
    /// (22), today's orders and trading result (23), order and matched history over a date range (24).
    /// </summary>
    public class OrderTests
    {

        /// <summary>Fills the order tab with 100 VCK at the price and the trading password, and sends it.</summary>
        private static void Send(Phone phone, string price, string quantity = "100", string password = "112233")
        {
            phone.Tap("Đặt lệnh");
            phone.WaitFor("page PlaceOrderPage", "label #BestBid");
            phone.Type("StockCodeEntry", "VCK");
            phone.Do("enter StockCodeEntry");
            phone.WaitFor("CeilingLabel: 34.30", "FloorLabel: 29.90");
            phone.Type("PriceEntry", price);
            phone.Type("QuantityEntry", quantity);
            phone.Type("TradingPasswordEntry", password);
            phone.Tap("PlaceOrderButton");
        }

        private static void PlaceBuy(Phone phone, string price)
        {
            Send(phone, price);
            phone.WaitFor("Mua 100 VCK - Giá: " + price);
            phone.Tap("Xác nhận");
            phone.WaitFor("Gửi lệnh thành công");
            phone.Tap("Đóng");
        }

        private static void OpenOrderMenu(Phone phone, string item)
        {
            phone.Tap("Sửa/Hủy lệnh");
            phone.WaitFor("page ModifyOrderPage");
            phone.Tap("Source3");
            phone.WaitFor(item);
            phone.Tap(item);
        }

        [Fact]
        public void BuyWithTheTradingPasswordWaitsInTheModifyTabUntilATradeReachesIt()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            PlaceBuy(phone, "32.1");
            phone.Tap("Sửa/Hủy lệnh");
            phone.WaitFor("page ModifyOrderPage", "- VCK | 100 | 32.10 | 100 | Chờ khớp");
            phone.Admin("/_admin/price?code=VCK&price=32.1");
            phone.Tap("Tài sản");
            phone.WaitFor("page ReportAssetPage");
            phone.Tap("Sửa/Hủy lệnh");
            phone.WaitFor("- VCK | 100 | 32.10 | 0 | Đã khớp");
        }

        [Fact]
        public void OrderRefusesEmptyQuantityWrongPasswordAndAnOutOfBandPrice()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            Send(phone, "32.1", "");
            phone.WaitFor("--- alert ---", "Vui lòng nhập khối lượng");
            phone.Tap("Đóng");
            Send(phone, "32.1", "100", "000000");
            phone.WaitFor("Mua 100 VCK - Giá: 32.1");
            phone.Tap("Xác nhận");
            phone.WaitFor("Mật khẩu giao dịch không đúng.");
            phone.Tap("Đóng");
            Send(phone, "40");
            phone.WaitFor("Mua 100 VCK - Giá: 40");
            phone.Tap("Xác nhận");
            phone.WaitFor("Giá đặt nằm ngoài biên độ trần – sàn.");
            phone.Tap("Đóng");
            phone.Tap("Sửa/Hủy lệnh");
            phone.WaitFor("page ModifyOrderPage", "list #OrderList: (empty)");
        }

        [Fact]
        public void WaitingOrderIsModifiedThenCancelled()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            PlaceBuy(phone, "32.1");
            phone.Tap("Sửa/Hủy lệnh");
            phone.WaitFor("- VCK | 100 | 32.10 | 100 | Chờ khớp");
            phone.Tap("VCK");
            phone.WaitFor("page DetailOrderPage", "RangePrice: 29.90 - 34.30");
            phone.Type("Price", "32.05");
            phone.Do("enter Price");
            phone.Tap("ModifyBtn");
            phone.WaitFor("Mua 100 VCK - Giá: 32.05");
            phone.Tap("Xác nhận");
            phone.WaitFor("Sửa lệnh thành công");
            phone.Tap("Đóng");
            phone.WaitFor("- VCK | 100 | 32.05 | 100 | Chờ khớp");
            phone.Tap("VCK");
            phone.WaitFor("page DetailOrderPage");
            phone.Tap("CancelOrderBtn");
            phone.WaitFor("Bạn có muốn hủy lệnh này?");
            phone.Tap("Xác nhận");
            phone.WaitFor("Hủy lệnh thành công");
            phone.Tap("Đóng");
            phone.WaitFor("- VCK | 100 | 32.05 | 0 | Đã hủy");
        }

        [Fact]
        public void TodaysOrdersAndTradingResultShowAMatchedBuy()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            PlaceBuy(phone, "32.15");
            OpenOrderMenu(phone, "Lệnh trong ngày");
            phone.WaitFor("page TodayOrdersPage", "- VCK | 100 | 32.15 | 0 |");
            phone.Tap("TradingResultTab");
            phone.WaitFor("list #TradingResultList:", "- VCK | 100 | 32.15 |");
        }

        [Fact]
        public void HistoryOverAPickedRangeShowsTheOrderAndItsMatch()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            PlaceBuy(phone, "32.15");
            OpenOrderMenu(phone, "Lịch sử lệnh");
            phone.WaitFor("page OrderHistoryPage", "| VCK | 100 | 32.15 |");
            phone.Tap("FromDateLabel");
            phone.WaitFor("page CalendarPage");
            phone.Tap("1");
            phone.Tap("Xong");
            phone.WaitFor("FromDateLabel: 01/", "| VCK | 100 | 32.15 |");
            phone.Tap("MatchedHistoryTab");
            phone.WaitFor("list #MatchedHistoryList:", "| VCK | 100 | 32.15 | 3,215,000");
        }

        [Fact]
        public void HistoryRefusesARangeOverNinetyDays()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            OpenOrderMenu(phone, "Lịch sử lệnh");
            phone.Tap("FromDateLabel");
            phone.WaitFor("page CalendarPage");
            for (var i = 0; i < 4; i++)
            {
                phone.Tap("LeftBtn");
            }
            phone.Tap("1");
            phone.Tap("Xong");
            phone.WaitFor("--- alert ---", "Chỉ được tra cứu trong vòng 90 ngày");
        }
    }
}
