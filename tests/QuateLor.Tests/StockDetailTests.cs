using System;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The stock-detail issue's jobs, tried as a user would: a stock's detail with its tabs and buy
    /// shortcut, the indexes with a starred favourite, an index's detail, the world indexes and the
    /// market chart.
    /// </summary>
    public class StockDetailTests
    {
        /// <summary>Logs the cash client in and closes the guide a fresh install shows over the overview.</summary>
        private static void LogIn(Phone phone)
        {
            phone.LogInPastTheGuide();
            phone.WaitFor("page OverviewPage", "- VSM |");
        }

        /// <summary>The n-th session back in the gateway's history, newest first: today, then the weekdays before it.</summary>
        private static string Session(int n)
        {
            var day = DateTime.Today;
            while (n > 0)
            {
                day = day.AddDays(-1);
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
                {
                    n--;
                }
            }
            return day.ToString("dd/MM/yyyy");
        }

        [Fact]
        public void StockDetailShowsEachTabAndBuysAtTheAsk()
        {
            using var phone = new Phone();
            LogIn(phone);
            phone.Tap("SearchIcon");
            phone.WaitFor("page StockSearchPage", "- VSM (HOSE):");
            phone.Type("searchBar", "ZZZ");
            phone.WaitFor("searchBar (Nhập mã chứng khoán): ZZZ");
            Assert.True(System.Threading.SpinWait.SpinUntil(() => !phone.Screen.Contains("(HOSE):"), 10000));
            phone.Do("back");
            phone.Tap("VSM");
            phone.WaitFor("page StockDetailPage", "LabelCompanyCode: VSM (HOSE)", "#LabelChange: 0.60", "#SellPrice1: 69.20", "KL thỏa thuận", "Giá TB\nlabel: 69,10");
            phone.Tap("Biểu đồ");
            phone.WaitFor("web #_chartBehind: file");
            phone.Tap("ButtonExpand");
            phone.WaitFor("(landscape)");
            phone.Tap("ButtonExpand");
            phone.WaitFor("#LabelMatchPrice");
            phone.Tap("TabStatistics");
            phone.WaitFor("list #PriceDataGrid:", "list #ForeignDataGrid:", "Lịch sử giá", "- " + Session(0) + " |");
            phone.Tap(">");
            phone.WaitFor("- " + Session(5) + " |");
            phone.Tap(">");
            phone.WaitFor("- " + Session(10) + " |");
            phone.Tap("TabForeignOwnership");
            phone.WaitFor("Tỷ lệ sở hữu NN", "34.3");
            phone.Tap("TabCompanyNews");
            phone.WaitFor("- VSM: Nghị quyết HĐQT về việc chi trả cổ tức đợt 2 bằng tiền");
            phone.Tap("TabFENNEVOResearch");
            phone.WaitFor("- VSM: Cập nhật kết quả kinh doanh");
            phone.Tap("TabTrading");
            phone.Tap("ButtonBuy");
            phone.WaitFor("page PlaceOrderPage", "StockCodeEntry (Nhập mã chứng khoán): VSM", "SideLabel: Mua", "PriceEntry (Giá): 69.20");
        }

        [Fact]
        public void IndexesListStarsAFavourite()
        {
            using var phone = new Phone();
            LogIn(phone);
            phone.Tap("IndexesDetail");
            phone.WaitFor("page IndexesPage", "- VN100 | 1273.84 | 5.12 |", "icon_star_gray.svg");
            phone.Tap("QuateLor.Portable.Resources.Svg.icon_star_gray.svg in row VN100");
            phone.WaitFor("- VN100 | 1273.84 | 5.12 | 356476600 | QuateLor.Portable.Resources.Svg.icon_star_blue.svg");
            // The rows follow the live index feed.
            phone.Admin("/_admin/price?code=VSM&price=72&qty=1000");
            phone.WaitFor("- VN30 | 1335.45 |");
        }

        [Fact]
        public void IndexDetailFollowsTheMarketAndShowsItsTopLists()
        {
            using var phone = new Phone();
            LogIn(phone);
            phone.Tap("IndexesDetail");
            phone.WaitFor("page IndexesPage", "- VN30 |");
            phone.Tap("VN30");
            phone.WaitFor("page IndexDetailPage", "#LabelIndexValue: 1326.17", "web #Chart:", "symbol=VN30");
            phone.Admin("/_admin/price?code=VSM&price=72&qty=1000");
            phone.WaitFor("#LabelIndexValue: 1335.45");
            phone.Tap("Tăng giá");
            phone.WaitFor("list #DataGridUp:", "- GSA | 72.10 | 1.55 |");
            phone.Tap("GD nhiều nhất");
            phone.WaitFor("list #DataGridMost:", "- HPS | 25.75 | 1.18 | 24567800");
            phone.Tap("Biểu đồ");
            phone.WaitFor("web #Chart: file", "symbol=VN30");
        }

        [Fact]
        public void WorldIndexesListTheVendorsIndexes()
        {
            using var phone = new Phone();
            LogIn(phone);
            phone.Do("menu");
            phone.WaitFor("--- menu ---", "- Chỉ số thế giới");
            phone.Tap("Chỉ số thế giới");
            phone.WaitFor("page WorldIndexesPage", "- Dow Jones | 39112.80 | 162.55 | 0.42%", "- DAX | 18190.20 | -20.60 | -0.11%");
        }

        [Fact]
        public void MarketChartShowsVnIndexOnTheLocalChartPage()
        {
            using var phone = new Phone();
            LogIn(phone);
            phone.Do("menu");
            phone.WaitFor("--- menu ---", "- Biểu đồ");
            phone.Tap("Biểu đồ");
            phone.WaitFor("page ChartsPage", "chart_white.html?symbol=VNINDEX", "datafeed=http%3A%2F%2F127.0.0.1");
        }
    }
}
