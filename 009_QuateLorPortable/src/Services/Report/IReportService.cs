/*
 * Declares asynchronous report queries. Most return a List of report models, and the date-ranged
 * ones take string bounds. Two return a single object instead of a list: AssetStockCashModel and
 * StockAvailableDetailsResponse.
 */
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Report
{
    public interface IReportService
    {
        /// <summary>
        /// Has no Async suffix but is awaited like the rest, and returns one AssetStockCashModel.
        /// </summary>
        Task<AssetStockCashModel> GetAllStockCash();
        Task<List<AdvanceLstModel>> GetAdvanceLstAsync(string fromDate, string toDate);
        Task<List<AssetCashModel>> GetAssetCashAsync();
        Task<List<AssetStockModel>> GetAssetStockAsync();
        Task<List<ClientActivityModel>> GetClientActivityAsync();
        Task<List<ClientBalanceDetailsModel>> GetClientBalanceDetailsAsync();
        Task<List<OrderHistoryModel>> GetOrderHistoryAsync(string fromDate, string toDate);
        Task<List<OrderDetailModel>> GetOrderDetailAsync();
        Task<StockAvailableDetailsResponse> GetStockAvailableDetailsAsync();
        Task<List<StockBalanceModel>> GetAllStockBalanceAsync();
        Task<List<TradedResultModel>> GetTradedResultAsync();
        Task<List<TradedResultHistory>> GetTradedResultHistoriesAsync(string fromDate, string toDate);
    }
}
