using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using QuateLor.Portable.Services.RequestProvider;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Report
{
    /// <summary>
    /// Account reports from the gateway's report controller. Lists come back as "Table" of a
    /// TableModel; a missing reply gives null.
    /// </summary>
    public class ReportService : IReportService
    {
        private readonly IRequestProvider _request;
        private readonly string _controller;

        public ReportService(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            _controller = StockGatewaySettings.Instance.Controllers.Report;
        }

        public async Task<AssetStockCashModel> GetAllStockCash()
        {
            var response = await _request.GetAsync<AssetStockCashModel>($"{_controller}/asset");
            return response?.Data;
        }

        public Task<List<AdvanceLstModel>> GetAdvanceLstAsync(string fromDate, string toDate)
        {
            return GetTable<AdvanceLstModel>("advance", fromDate, toDate);
        }

        public async Task<List<AssetCashModel>> GetAssetCashAsync()
        {
            return (await GetAllStockCash())?.Table1;
        }

        public async Task<List<AssetStockModel>> GetAssetStockAsync()
        {
            return (await GetAllStockCash())?.Table;
        }

        public Task<List<ClientActivityModel>> GetClientActivityAsync()
        {
            return GetTable<ClientActivityModel>("client_activity");
        }

        public Task<List<ClientBalanceDetailsModel>> GetClientBalanceDetailsAsync()
        {
            return GetTable<ClientBalanceDetailsModel>("client_balance");
        }

        public Task<List<OrderHistoryModel>> GetOrderHistoryAsync(string fromDate, string toDate)
        {
            return GetTable<OrderHistoryModel>("order_history", fromDate, toDate);
        }

        public Task<List<OrderDetailModel>> GetOrderDetailAsync()
        {
            return GetTable<OrderDetailModel>("order_detail");
        }

        public async Task<StockAvailableDetailsResponse> GetStockAvailableDetailsAsync()
        {
            var response = await _request.GetAsync<StockAvailableDetailsResponse>($"{_controller}/stock_available");
            return response?.Data;
        }

        public Task<List<StockBalanceModel>> GetAllStockBalanceAsync()
        {
            return GetTable<StockBalanceModel>("stock_balance");
        }

        public Task<List<TradedResultModel>> GetTradedResultAsync()
        {
            return GetTable<TradedResultModel>("traded_result");
        }

        public Task<List<TradedResultHistory>> GetTradedResultHistoriesAsync(string fromDate, string toDate)
        {
            return GetTable<TradedResultHistory>("traded_result_history", fromDate, toDate);
        }

        private async Task<List<T>> GetTable<T>(string path, string fromDate = null, string toDate = null)
        {
            var parameters = new List<RequestParameter>();
            if (fromDate != null)
            {
                parameters.Add(new RequestParameter("from_date", fromDate));
                parameters.Add(new RequestParameter("to_date", toDate));
            }
            var response = await _request.GetAsync<TableModel<IEnumerable<T>>>($"{_controller}/{path}", parameters);
            return response?.Data?.Table?.ToList();
        }
    }
}
