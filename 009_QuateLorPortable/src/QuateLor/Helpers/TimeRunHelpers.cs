/*
 * Stores the local time of day in milliseconds as an app status value through the global
 * credentials service, using a timer that UpdateTimeRun creates with a two-second interval and
 * TimeRun as its callback. The first TimeRun call deletes and saves the value, and later calls
 * update it.
 */
using System;
using AutoMapper;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Infrastructure;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuateLor.Helpers
{
    public class TimeRunHelpers
    {
        #region Private Properties

        /// <summary>
        /// Static, so the first-call choice is made once for the whole process.
        /// </summary>
        static bool _isFirst = false;

        #endregion Private Properties

        #region Business

        public static void UpdateTimeRun()
        {
            var timer = new QuateLor.Portable.Infrastructure.Timer(TimeSpan.FromSeconds(2), TimeRun);

            if (!timer.Started)
            {
                timer.Start();
            }
        }

        #endregion Business

        #region Private Methods

        private static void TimeRun()
        {
            DateTime time = DateTime.Now;
            // Milliseconds since local midnight, e.g. 01:02:03.004 gives 3723004; the maximum of
            // 86399999 fits in an int.
            int nowTimeMili = (time.Hour * 3600000) + (time.Minute * 60000) + (time.Second * 1000) + time.Millisecond;
            if (!_isFirst)
            {
                _isFirst = true;
                DependencyService.Get<ICredentialsService>(DependencyFetchTarget.GlobalInstance).DeleteStatusApp();
                DependencyService.Get<ICredentialsService>(DependencyFetchTarget.GlobalInstance).SaveStatusApp(nowTimeMili.ToString());
            }
            else
            {
                DependencyService.Get<ICredentialsService>(DependencyFetchTarget.GlobalInstance).UpDateStatusApp(nowTimeMili.ToString());
            }
        }

        #endregion Private Methods
    }
}
