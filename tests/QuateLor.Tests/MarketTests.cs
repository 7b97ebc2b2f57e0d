using System.Threading;
using Xunit;

namespace QuateLor.Tests
{
    /// <summary>
    /// The market issue's jobs, tried as a user would: the overview's default watchlist with pushed
    /// prices (job 7), the full board (8), watchlist categories and code management (9), stock
    /// search (10).
    /// </summary>
    public class MarketTests
    {

        [Fact]
        public void OverviewListsTheDefaultWatchlistTakesPushedPricesAndDeletesACode()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.WaitFor("- VNI |", "- VSM | D | 69.10 | 0.60 |", "- VCK | 32.10 | 0.00 |", "- BSA | 90.00 |");
            phone.Admin("/_admin/price?code=VCK&price=33.5");
            phone.WaitFor("- VCK | 33.50 | 1.40 |");
            phone.Tap("Xóa in row BSA");
            phone.WaitFor("Bạn có muốn xóa mã BSA khỏi danh mục?");
            phone.Tap("OK");
            Assert.True(SpinWait.SpinUntil(() => !phone.Screen.Contains("- BSA |"), 10000));
        }

        [Fact]
        public void FullBoardShowsTheWatchlistAsGridRowsAndGoesBack()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Tap("icon_arrow_right_black");
            phone.WaitFor("page WatchlistPage3", "Danh mục 1", "- VSM | D | 68.50 | 73.20 63.80 |", "- BSA | 88.00 | 101.20 74.80 |");
            phone.Tap("icon_back_android");
            phone.WaitFor("page OverviewPage", "- VSM | D | 69.10 |");
        }

        [Fact]
        public void CategoryIsCreatedMadeTheDefaultAndDeleted()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Tap("icon_category");
            phone.WaitFor("page CategoryPopup", "- Ngân hàng |");
            phone.Tap("Tạo danh mục");
            phone.WaitFor("CreateCategoryEntry");
            phone.Type("CreateCategoryEntry", "Banks");
            phone.Tap("icon_check_blue.png");
            phone.WaitFor("- Banks |");
            phone.Tap("Banks");
            phone.WaitFor("list #WatchlistListView: (empty)");
            phone.Tap("icon_category");
            phone.WaitFor("- Banks |");
            phone.Tap("Xóa in row Banks");
            phone.WaitFor("Bạn có muốn xóa mã Banks khỏi danh mục?");
            phone.Tap("OK");
            Assert.True(SpinWait.SpinUntil(() => !phone.Screen.Contains("- Banks |"), 10000));
        }

        [Fact]
        public void ManagePageAddsAndRemovesCodesShownAfterARefresh()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Tap("ManageIcon");
            phone.WaitFor("page ManageStockCodePage", "- BSA |");
            phone.Tap("AddIcon");
            phone.WaitFor("page StockSearchPage");
            phone.Type("searchBar", "PVQ");
            phone.Tap("PVQ (HNX)");
            phone.WaitFor("page ManageStockCodePage", "- PVQ |");
            phone.Tap("Xóa in row VSM");
            Assert.True(SpinWait.SpinUntil(() => !phone.Screen.Contains("- VSM |"), 10000));
            phone.Tap("BackIcon");
            phone.WaitFor("page OverviewPage");
            var screen = phone.WaitFor("- PVQ | 21.10 |");
            Assert.DoesNotContain("- VSM |", screen);
            // Switching the watchlist saves the codes and stays on the page.
            phone.Tap("ManageIcon");
            phone.WaitFor("page ManageStockCodePage", "- PVQ |");
            phone.Tap("Danh mục 1");
            phone.WaitFor("- Ngân hàng");
            phone.Tap("Ngân hàng");
            phone.WaitFor("page ManageStockCodePage", "label #TemplateNameLabel: Ngân hàng");
        }

        [Fact]
        public void SearchFiltersByCodeAndAddsThePickToTheWatchlist()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Tap("icon_add_black");
            phone.WaitFor("page StockSearchPage", "- ACX (UPCOM):");
            phone.Type("searchBar", "ZZZ");
            phone.WaitFor("list #listStock: (empty)");
            phone.Type("searchBar", "pv");
            var screen = phone.WaitFor("- PVQ (HNX): | Tổng Công ty Dịch vụ Kỹ thuật Dầu khí Quang Minh");
            Assert.DoesNotContain("- VCK (HOSE)", screen);
            phone.Tap("PVQ (HNX)");
            phone.WaitFor("page OverviewPage", "- PVQ | 21.10 |");
        }

        [Fact]
        public void WatchlistRefusesADuplicateCodeAndANamelessCategory()
        {
            using var phone = new Phone();
            phone.LogInPastTheGuide();
            phone.Tap("icon_add_black");
            phone.WaitFor("page StockSearchPage");
            phone.Type("searchBar", "VSM");
            phone.Tap("VSM (HOSE)");
            phone.WaitFor("--- alert ---", "Mã đã có trong danh mục");
            phone.Tap("OK");
            phone.Tap("icon_category");
            phone.WaitFor("Tạo danh mục");
            phone.Tap("Tạo danh mục");
            phone.WaitFor("CreateCategoryEntry");
            phone.Tap("icon_check_blue.png");
            phone.WaitFor("--- alert ---", "Vui lòng nhập tên gợi nhớ");
        }
    }
}
