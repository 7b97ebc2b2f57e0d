/*
 * Wraps the stock gateway's right-exercise-advance controller. Each public method builds its
 * parameters, sends one GET, POST or DELETE through the injected request provider to a route under
 * the controller path, and returns the response's Data. The controller path is read once in the
 * constructor. Every method catches any exception, reports it to App Center Crashes and returns
 * null. A null result can therefore mean a failed call, a null response or a response with no
 * Data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.RightExerciseAdvance;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using Microsoft.AppCenter.Crashes;
using RestSharp;
using RequestParameter = QuateLor.Portable.Models.StockGatewayModel.RequestParameter;

namespace QuateLor.Portable.Services.RightExerciseAdvance
{
    public class RightExerciseAdvanceServices : IRightExerciseAdvanceServices
    {
        private readonly IRequestProvider _request;
        private readonly string _controller;
        public RightExerciseAdvanceServices(IRequestProvider requestProvider)
        {
            _request = requestProvider;
            // The controller path is read once at construction from the singleton settings, so an
            // existing instance does not see a later change to the configured name.
            _controller = StockGatewaySettings.Instance.Controllers.RightExerciseAdvance;
        }

        public async Task<WorkingTime> GetWorkingTime()
        {
            try
            {
                var resp = await _request.GetAsync<WorkingTime>($"{_controller}/CheckWorkingTime", null);
                // The null-conditional returns null when the provider gives back no response
                // object, the same result the catch produces.
                return resp?.Data;
            }
            catch (System.Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }

        public async Task<AdvanceDividendData> GetAdvanceDividend()
        {
            try
            {
                var resp = await _request.GetAsync<AdvanceDividendData>($"{_controller}/List", null);
                return resp?.Data;
            }
            catch (System.Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }

        public async Task<DividendceHistoryData> GetAdvanceDividendHistory(string fromDate, string toDate)
        {
            try
            {
                // Only the date range comes from the caller, and the date strings are passed
                // through unparsed. The status, adv_type and cost_center values are fixed and sent
                // on every call.
                var requests = new List<RequestParameter>()
                {
                    new RequestParameter("from_date", fromDate),
                    new RequestParameter("to_date", toDate),
                    new RequestParameter("status", "-1"),
                    new RequestParameter("adv_type", "0"),
                    new RequestParameter("cost_center", "-1"),
                };
                var resp = await _request.GetAsync<DividendceHistoryData>($"{_controller}/History",requests);
                return resp?.Data;
            }
            catch (System.Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }       

        public async Task<AdvanceDividendceCancel> AdvanceDividendCancel(string lsAdvID, string advStatus, string lsComment)
        {
            try
            {
                var requests = new List<RequestParameter>()
                {
                    new RequestParameter("LsAdvID", lsAdvID),
                    new RequestParameter("AdvStatus", advStatus),
                    new RequestParameter("LsComment", lsComment),
                };
                // The cancel is sent as an HTTP DELETE carrying the three values as parameters,
                // not as a POST.
                var resp = await _request.DeleteAsync<AdvanceDividendceCancel>($"{_controller}/Cancel",requests);
                return resp?.Data;
            }
            catch (System.Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }

        public async Task<Advance> RightExerciseAdvance(string lsPurchaseRightID, string lsValueSTXUTVPUT, string lsValueSTXUT, string lsCons)
        {
            try
            {
                // Each numeric string goes through NumberHelpers.ConvertToDouble and then
                // Convert.ToInt64, which rounds to the nearest whole number with ties going to the
                // even value: a value read as 2.5 is sent as 2, and 3.5 as 4. A double outside the
                // long range throws OverflowException, which the catch turns into a null result.
                var requests = new List<RequestParameter>()
                {
                    new RequestParameter("SignType", "1"),
                    new RequestParameter("lsPurchaseRightID", System.Convert.ToInt64(NumberHelpers.ConvertToDouble(lsPurchaseRightID))),
                    new RequestParameter("lsValueSTXUTVPUT", System.Convert.ToInt64(NumberHelpers.ConvertToDouble(lsValueSTXUTVPUT))),
                    new RequestParameter("lsValueSTXUT", System.Convert.ToInt64(NumberHelpers.ConvertToDouble(lsValueSTXUT))),
                    new RequestParameter("lsCons", System.Convert.ToInt64(NumberHelpers.ConvertToDouble(lsCons))),
                    new RequestParameter("advType", 0), //Fix cứng đặt lệnh ứng
                    new RequestParameter("AdUser", ""),
                    new RequestParameter("TradeType", 1),
                    new RequestParameter("AdvStatus", 1),
                };
                // POSTs the order to the controller's Order route. The fixed SignType, advType,
                // AdUser, TradeType and AdvStatus values go with every request.
                var resp = await _request.PostAsync<Advance>($"{_controller}/Order",requests);
                return resp?.Data;
            }
            catch (System.Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }
    }
}
