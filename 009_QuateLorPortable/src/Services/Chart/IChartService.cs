/*
 * Declares a single asynchronous call that returns the chart rows for one stock code as an
 * IEnumerable of StockChartModel.
 */
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Chart
{
    public interface IChartService
    {
        Task<IEnumerable<StockChartModel>> GetStockChart(string stockCode);
    }
}
