/*
 * Declares asynchronous right-exercise queries over a string date range or a right code, each
 * returning its own data type. RightOrder passes every amount and quantity as a string.
 */
using QuateLor.Portable.Models.RightExercise;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.RightExercise
{
    public interface IRightExerciseService
    {
        Task<RightExerciseOverviewData> GetRightExercise(string fromDate, string toDate);
        Task<RightExerciseDetailData> GetRightExerciseDetail(string rightCode);
        Task<RightExerciseHistoryData> GetRightExerciseHistory(string rightCode);
        Task<RightExerciseOrder> RightOrder(string purchaseRightCode, string regType, string rightAmount, string moneyAmount, string description, string tranQtyReg, string tranAmtReg);
    }
}
