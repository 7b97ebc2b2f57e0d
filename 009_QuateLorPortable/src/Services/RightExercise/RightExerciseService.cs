using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.RightExercise;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.RightExercise
{
    /// <summary>
    /// The client's rights from the gateway's report controller and purchase registrations through its trade
    /// controller. A missing reply gives null.
    /// </summary>
    public class RightExerciseService : IRightExerciseService
    {
        private readonly IRequestProvider _request;
        private readonly string _report;
        private readonly string _trade;

        public RightExerciseService(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            _report = StockGatewaySettings.Instance.Controllers.Report;
            _trade = StockGatewaySettings.Instance.Controllers.Trade;
        }

        public async Task<RightExerciseOverviewData> GetRightExercise(string fromDate, string toDate)
        {
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("from_date", fromDate),
                new RequestParameter("to_date", toDate)
            };
            var response = await _request.GetAsync<RightExerciseOverviewData>($"{_report}/right_exercise", parameters);
            return response?.Data;
        }

        public async Task<RightExerciseDetailData> GetRightExerciseDetail(string rightCode)
        {
            var parameters = new List<RequestParameter> { new RequestParameter("right_code", rightCode) };
            var response = await _request.GetAsync<RightExerciseDetailData>($"{_report}/right_exercise_detail", parameters);
            return response?.Data;
        }

        public async Task<RightExerciseHistoryData> GetRightExerciseHistory(string rightCode)
        {
            var parameters = new List<RequestParameter> { new RequestParameter("right_code", rightCode) };
            var response = await _request.GetAsync<RightExerciseHistoryData>($"{_report}/right_exercise_history", parameters);
            return response?.Data;
        }

        public async Task<RightExerciseOrder> RightOrder(string purchaseRightCode, string regType, string rightAmount, string moneyAmount, string description, string tranQtyReg, string tranAmtReg)
        {
            var parameters = new List<RequestParameter>
            {
                new RequestParameter("PurchaseRightCode", purchaseRightCode),
                new RequestParameter("RegType", regType),
                new RequestParameter("RightAmount", rightAmount),
                new RequestParameter("MoneyAmount", moneyAmount),
                new RequestParameter("Description", description),
                new RequestParameter("TranQtyReg", tranQtyReg),
                new RequestParameter("TranAmtReg", tranAmtReg)
            };
            var response = await _request.PostAsync<RightExerciseOrder>($"{_trade}/right_order", parameters);
            return response?.Data;
        }
    }
}
