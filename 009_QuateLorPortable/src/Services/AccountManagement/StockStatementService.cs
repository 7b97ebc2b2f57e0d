/*
 * Fetches account-management report lists from the gateway. Each method builds named parameters,
 * issues a GET through the injected IRequestProvider and returns the Table from the reply's Data.
 * When the reply or its Data is null, the methods return a new empty list rather than null, while
 * a null Table is passed through as is. Only GetListStockState builds its path from the report
 * controller read in the constructor, and only it catches exceptions. The others use fixed paths
 * and let failures propagate.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.AccountManagement;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;

namespace QuateLor.Portable.Services.AccountManagement
{
    public class StockStatementService : IStockStatementService
    {
        private readonly IRequestProvider _provider;
        /// <summary>
        /// Report controller name from the StockGatewaySettings singleton, read once at
        /// construction; only GetListStockState builds its path from it.
        /// </summary>
        private readonly string _controller;

        public StockStatementService(IRequestProvider provider)
        {
            _provider = provider;
            _controller = StockGatewaySettings.Instance.Controllers.Report;
        }

        public async Task<IEnumerable<ListFeeDto>> ListFee()
        {
            var res = await _provider.GetAsync<TableModel<IEnumerable<ListFeeDto>>>("report/list_fee", null);
            if (res?.Data != null)
            {
                return res.Data.Table;
            }
            return new List<ListFeeDto>();
        }

        /// <summary>
        /// status goes out as an int parameter alongside the two date strings. The dates are sent
        /// unchanged, so their format is whatever the caller supplies.
        /// </summary>
        public async Task<IEnumerable<FeeHistoryDto>> GetFeeHistory(int status, string startDate, string endDate)
        {
            var requestParameters = new List<RequestParameter>
            {
                new RequestParameter("start_date", startDate),
                new RequestParameter("end_date", endDate),
                new RequestParameter("status", status),
            };
            var res = await _provider.GetAsync<TableModel<IEnumerable<FeeHistoryDto>>>("depository/fee/history", requestParameters);
            if (res?.Data != null)
            {
                return res.Data.Table;
            }
            return new List<FeeHistoryDto>();
        }

        public async Task<IEnumerable<CashSettlementModel>> GetCashSettlement(string startDate, string endDate)
        {
            var requestParameters = new List<RequestParameter>
            {
                new RequestParameter("start_date", startDate),
                new RequestParameter("end_date", endDate),
            };
            // The reply is read as DataCashSettlementModel, whose Table is returned, rather than
            // the generic TableModel the fee methods use.
            var res = await _provider.GetAsync<DataCashSettlementModel>("report/cash_settlement", requestParameters);
            if (res?.Data != null)
            {
                return res.Data.Table;
            }
            return new List<CashSettlementModel>();
        }

        public async Task<IEnumerable<StockStatement>> GetListStockState(string fromDate, string toDate)
        {
            try
            {
                var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter("from_date", fromDate),
                    new RequestParameter("to_date", toDate),
                };
                var res = await _provider.GetAsync<StockStatementResource>(_controller + "/stock_settlement", requestParameters);
                if (res?.Data != null)
                {
                    return res.Data.Table;
                }
                return new List<StockStatement>();
            }
            catch
            {
                // Any failure, such as a network or parse error, yields an empty list, so an error
                // and a period with no settlements look the same to the caller.
                return new List<StockStatement>();
            }
        }

        /// <summary>
        /// pCost is sent as the int p_cost together with stock_code and the date range; this method
        /// has no try/catch.
        /// </summary>
        public async Task<IEnumerable<ExpiredCoveredModel>> GetListExpiredCovered(string fromDate, string toDate, string stockCode, int pCost)
        {
            var requestParameters = new List<RequestParameter>
            {
                new RequestParameter("from_date", fromDate),
                new RequestParameter("to_date", toDate),
                new RequestParameter("stock_code", stockCode),
                new RequestParameter("p_cost", pCost),
            };
            var res = await _provider.GetAsync<DataExpiredCovered>("report/search_status_expries_cw", requestParameters);
            if (res?.Data != null)
            {
                return res.Data.Table;
            }
            return new List<ExpiredCoveredModel>();
        }

        /// <summary>
        /// The stock code is sent under the parameter name cw, and unlike the expired variant no
        /// date range is passed.
        /// </summary>
        public async Task<IEnumerable<UnexpiredCoveredDto>> GetListUnexpiredCovered(string stockCode)
        {
            var requestParameters = new List<RequestParameter>
            {
                new RequestParameter("cw", stockCode),
            };
            var res = await _provider.GetAsync<TableModel<IEnumerable<UnexpiredCoveredDto>>>("report/search_status_cw", requestParameters);
            if (res?.Data != null)
            {
                return res.Data.Table;
            }
            return new List<UnexpiredCoveredDto>();
        }
    }
}
