/*
 * Returns the current time aligned to a server clock. The first successful fetch from
 * AppSettings.UrlDateTimeNow stores the gap between server and local time, and later calls add
 * that gap to the local clock without another request. Until a gap is stored, each call tries the
 * fetch again unless one is already pending.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models.DateTimes;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RestApiService;
using System;
using System.Threading.Tasks;
using Prism.Ioc;

namespace QuateLor.Portable.Services.DateTimes
{
    public class DateTimeService : IDateTimeService
    {
        readonly IRestSharpProvider _restSharpProvider;

        /// <summary>
        /// Server time minus local time, meaningful only once _isCheckDeta is true.
        /// </summary>
        private TimeSpan _detaTime;
        private bool _isCheckDeta = false;
        /// <summary>
        /// Set while a fetch is awaited, so overlapping calls skip the request and use the fallback
        /// time.
        /// </summary>
        private bool _isLockThread = false;

        public DateTimeService(IRestSharpProvider restSharpProvider)
        {
            _restSharpProvider = restSharpProvider;
        }

        public async Task<DateTime> GetSystemTime()
        {
            var result = new DateTime();
            try
            {
                if (!_isCheckDeta && !_isLockThread)
                {
                    _isLockThread = true;
                    var response = await _restSharpProvider.Get<ResponseModel<DateTimeModel>>(AppSettings.UrlDateTimeNow, null);
                    if (response != null)
                    {
                        var quoteData = response?.Data;
                        if (quoteData?.TimeNow != null)
                        {
                            if (DateTime.TryParse(quoteData.TimeNow, out var timeServer))
                            {
                                // Example: server 10:05 and local 10:00 give a gap of +5 minutes,
                                // so later results read five minutes ahead of the local clock.
                                _detaTime = timeServer - DateTimeOffset.Now.DateTime;
                                _isCheckDeta = true;
                            }
                        }
                    }
                    _isLockThread = false;
                }

                if(_isCheckDeta)
                {
                    result = (DateTimeOffset.Now + _detaTime).DateTime;
                }
                else
                {
                    // With no gap stored yet, the result is UTC shifted by a fixed seven hours.
                    result = DateTimeOffset.UtcNow.ToOffset(TimeSpan.FromHours(7)).DateTime;
                }
            }
            catch
            {
                // Cleared so that a later call can try the fetch again after a failure.
                _isLockThread = false;
                result = DateTimeOffset.Now.DateTime;
                return DateHelper.ConvertTimeToUtc(result);
            }
            return result;
        }
    }
}
