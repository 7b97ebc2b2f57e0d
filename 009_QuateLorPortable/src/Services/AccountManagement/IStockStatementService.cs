/*
 * Declares asynchronous queries for statements, fees, cash settlement and covered positions, each
 * returning an IEnumerable of model or DTO rows. Date bounds are passed as strings, so the date
 * format is a contract between caller and implementation.
 */
using QuateLor.Portable.Models.AccountManagement;
using QuateLor.Portable.Models.Dto;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.AccountManagement
{
    public interface IStockStatementService
    {
        Task<IEnumerable<ListFeeDto>> ListFee();
        Task<IEnumerable<FeeHistoryDto>> GetFeeHistory(int status, string startDate, string endDate);
        Task<IEnumerable<CashSettlementModel>> GetCashSettlement(string startDate, string endDate);
        Task<IEnumerable<StockStatement>> GetListStockState(string fromDate, string toDate);
        /// <summary>
        /// Also filters by stock code and an int pCost, on top of the date range.
        /// </summary>
        Task<IEnumerable<ExpiredCoveredModel>> GetListExpiredCovered(string fromDate, string toDate, string stockCode, int pCost);
        Task<IEnumerable<UnexpiredCoveredDto>> GetListUnexpiredCovered(string stockCode);

    }
}
