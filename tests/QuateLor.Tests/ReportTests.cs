using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The reports issue's jobs, tried as a user would: the asset tab after a purchase, the stock
    /// statement with its detail and export, and the other account reports.
    /// </summary>
    public class ReportTests
    {
        /// <summary>A market buy of 100 shares for the cash client, sent to the gateway as the app sends it.</summary>
        private static void Buy(Phone phone, string code)
        {
            using var client = new HttpClient();
            var api = phone.Server + "/sg/api/gateway/v1/";
            var login = client.PostAsync(api + "account/login?mobile_useragent=test", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["LoginName"] = "068C100001", ["Password"] = "An@123456", ["IsMobile"] = "Y"
            })).Result.Content.ReadAsStringAsync().Result;
            client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", JsonDocument.Parse(login).RootElement.GetProperty("Data").GetProperty("Token").GetString());
            var order = client.PostAsync(api + "trade/order", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["ClientCode"] = "068C100001", ["Exchange"] = "HSX", ["StockCode"] = code, ["Quantity"] = "100",
                ["Price"] = "0", ["PriceType"] = "MP", ["BuySell"] = "B", ["TradingPassword"] = "112233"
            })).Result.Content.ReadAsStringAsync().Result;
            Assert.Equal(0, JsonDocument.Parse(order).RootElement.GetProperty("Data").GetProperty("ErrorCode").GetInt32());
        }

        private static void OpenReport(Phone phone, string item) => phone.OpenMenuItem("Báo cáo", item);

        [Fact]
        public void AssetTabShowsANewHoldingAndTheLowerCash()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Tap("Tài sản");
            phone.WaitFor("- VSM | 1,000 |", "266,200,000");
            Buy(phone, "VCK");
            phone.Tap("Chuyển tiền");
            phone.Tap("Tài sản");
            var screen = phone.WaitFor("- VCK | 100 |");
            Assert.DoesNotContain("266,200,000", screen);
            phone.Tap("VSM");
            phone.WaitFor("page PlaceOrderPage", "StockCodeEntry (Nhập mã chứng khoán): VSM", "SideLabel: Bán");
        }

        [Fact]
        public void StockStatementListsThePurchaseOpensItsDetailAndExports()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            Buy(phone, "VCK");
            OpenReport(phone, "Sao kê chứng khoán");
            phone.WaitFor("page StockStatementPage", "Mua 100 VCK");
            phone.Tap("Mua 100 VCK giá 32.15");
            phone.WaitFor("page StockStatementDetailPopupPage", "Số dư cuối kỳ");
            phone.Do("back");
            phone.WaitFor("page StockStatementPage");
            phone.Tap("Source3");
            phone.Tap("Xuất file Excel");
            var folder = Path.Combine(phone.DataFolder, "QuateLor", "Download");
            // The file shows before its lines are written: wait for them.
            Assert.True(SpinWait(() =>
            {
                try
                {
                    return Directory.GetFiles(folder, "SaoKeChungKhoan_*.xlsx").Any(f => File.ReadAllText(f).Contains("Mua 100 VCK"));
                }
                catch (IOException)
                {
                    return false;
                }
            }));
        }

        [Fact]
        public void WarrantCustodyTariffAndAdvanceReportsOpen()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            OpenReport(phone, "Báo cáo chứng quyền");
            phone.WaitFor("page CoveredWarrantReportPage", "CVSM2401 |", "| 10,000 | 5:1 | 66,000 |");
            phone.Tap("Hết hiệu lực");
            phone.WaitFor("CFTC2403 |", "Đã thanh toán");
            OpenReport(phone, "Tra cứu lưu ký");
            phone.WaitFor("page LookUpCustodyPage", "| Tự do chuyển nhượng | 8,000 | 2,160");
            OpenReport(phone, "Biểu phí, thuế");
            phone.WaitFor("page FeeTaxTariffPage", "Phí giao dịch", "0,15% giá trị khớp");
            OpenReport(phone, "Báo cáo ứng trước");
            phone.WaitFor("page AdvanceReportPage", "| 30,000,000 | 0.04% | 29,950,000 | 50,000 |");
        }

        private static bool SpinWait(System.Func<bool> done)
        {
            return System.Threading.SpinWait.SpinUntil(done, 10000);
        }
    }
}
