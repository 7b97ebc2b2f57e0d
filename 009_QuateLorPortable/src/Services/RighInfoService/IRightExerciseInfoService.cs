/*
 * Declares three asynchronous lookups for HNX, HNX UPCOM and HSX. Each returns a string-keyed
 * dictionary of inner string-to-string dictionaries, the same shape that
 * IDatabaseService.SaveRight accepts.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.RighInfoService
{
    public interface IRightExerciseInfoService
    {
        Task<Dictionary<string, Dictionary<string, string>>> GetRightHNXIndex();
        Task<Dictionary<string, Dictionary<string, string>>> GetRightHNXUpcomIndex();
        Task<Dictionary<string, Dictionary<string, string>>> GetRightHsx();
    }
}
