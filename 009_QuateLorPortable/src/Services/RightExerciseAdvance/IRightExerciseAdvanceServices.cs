/*
 * Declares asynchronous advance calls: working time, current dividend data, history over a string
 * date range, and cancel and submit calls. All arguments of the cancel and submit calls are
 * strings, including lists and values.
 */
using System.Threading.Tasks;
using QuateLor.Portable.Models.RightExerciseAdvance;

namespace QuateLor.Portable.Services.RightExerciseAdvance
{
    public interface IRightExerciseAdvanceServices
    {
        Task<WorkingTime> GetWorkingTime();
        Task<AdvanceDividendData> GetAdvanceDividend();
        Task<DividendceHistoryData> GetAdvanceDividendHistory(string fromDate, string toDate);
        Task<AdvanceDividendceCancel> AdvanceDividendCancel(string lsAdvID, string advStatus, string lsComment);
        Task<Advance> RightExerciseAdvance(string lsPurchaseRightID, string lsValueSTXUTVPUT, string lsValueSTXUT, string lsCons);
    }
}
