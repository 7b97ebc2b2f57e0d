using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.StockDetail;
using QuateLor.Portable.Models.StockGatewayModel;
using OrderHistoryModel = QuateLor.Portable.Models.StockDetail.OrderHistoryModel;

namespace QuateLor.Portable.Core
{
    /// <summary>
    /// Market data from the live-price, news and statistics feeds.
    /// </summary>
    public interface IInfoService
    {
        Task<IEnumerable<StockInfo>> GetAllStockInfo();
        Task<IEnumerable<StockInfoOrder>> GetAllStockInfoOrder();
        Task<IEnumerable<IndexModel>> GetIndexDetail(string INDEX);
        Task<IEnumerable<TopRealtime>> GetTopRealtimes(string INDEX, string type);
        Task<IEnumerable<StockStatistics>> GetStockStatistics(string stockCode);
        Task<IEnumerable<WorldIndices>> GetListWorldIndexesAsync();
        Task<IEnumerable<StockHistory>> GetStatisticsPriceHistory(string stockCode, int pageindex);
        Task<IEnumerable<OrderHistoryModel>> GetStatisticsOrderHistory(string stockCode, int pageindex);
        Task<IEnumerable<ForeignHistory>> GetStatisticsForeignHistory(string stockCode, int pageindex);
        Task<IEnumerable<NewsInfo>> GetNewsAPINewAsync(string folder, string pageSize, string selectedPage);
        Task<IEnumerable<NewsInfo>> GetNewsAPINewAsync(string folder, string pageSize, string selectedPage, string stockCode);
        Task<IEnumerable<StockPrice3>> GetListQuoteMWs(string quotes);
    }
}
