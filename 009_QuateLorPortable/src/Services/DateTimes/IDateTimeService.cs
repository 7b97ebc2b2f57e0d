/*
 * Declares one asynchronous call that yields the system time as a DateTime.
 */
using System;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.DateTimes
{
    public interface IDateTimeService
    {
        Task<DateTime> GetSystemTime();
    }
}
