/*
 * Decides whether a notification was opened within the same business window it arrived in. Windows
 * run from 17:00 to 17:00 on weekdays, and the window that closes at 17:00 on Monday spans Friday
 * 17:00 through the weekend.
 */
using System;

namespace QuateLor.Portable.Helpers
{
    public class CheckWorkDayHelper
    {
        public static bool CheckWorkDateNoti(DateTime timeNoti, DateTime clickNoti)
        {
            DateTime dayFrom;
            DateTime dayTo;

            var today = timeNoti.Date;
            // Example: Tuesday 18:30 gives a window from Tuesday 17:00 to Wednesday 17:00, so a
            // click at Wednesday 09:00 returns true.
            if (today.AddHours(17) <= timeNoti && timeNoti < today.AddHours(24) &&
                (timeNoti.DayOfWeek == DayOfWeek.Monday ||
                 timeNoti.DayOfWeek == DayOfWeek.Tuesday ||
                 timeNoti.DayOfWeek == DayOfWeek.Wednesday ||
                 timeNoti.DayOfWeek == DayOfWeek.Thursday))
            {
                dayFrom = today.AddHours(17);
                dayTo = dayFrom.AddDays(1);
            }
            else if (today.AddHours(0) <= timeNoti && timeNoti < today.AddHours(17) &&
                (timeNoti.DayOfWeek == DayOfWeek.Tuesday ||
                 timeNoti.DayOfWeek == DayOfWeek.Wednesday ||
                 timeNoti.DayOfWeek == DayOfWeek.Thursday ||
                 timeNoti.DayOfWeek == DayOfWeek.Friday))
            {
                // Example: Wednesday 10:00 gives a window from Tuesday 17:00 to Wednesday 17:00.
                dayTo = today.AddHours(17);
                dayFrom = dayTo.AddDays(-1);
            }
            else
            {
                // What remains is Friday from 17:00, the weekend and Monday before 17:00; all of
                // these map to Friday 17:00 through Monday 17:00.
                if (timeNoti.DayOfWeek == DayOfWeek.Friday)
                {
                    dayFrom = today.AddHours(17);
                    dayTo = dayFrom.AddDays(3);
                }

                else if (timeNoti.DayOfWeek == DayOfWeek.Saturday)
                {
                    // Saturday midnight minus 7 hours is Friday 17:00; Sunday's minus 31 hours
                    // reaches the same point.
                    dayFrom = today.AddHours(-7);
                    dayTo = dayFrom.AddDays(3);
                }

                else if (timeNoti.DayOfWeek == DayOfWeek.Sunday)
                {
                    dayFrom = today.AddHours(-31);
                    dayTo = dayFrom.AddDays(3);
                }

                else
                {
                    dayTo = today.AddHours(17);
                    dayFrom = dayTo.AddDays(-3);
                }
            }

            // The start is inclusive and the end exclusive, so a click exactly at the closing
            // 17:00 belongs to the next window. DateTime comparison ignores Kind, so both values
            // need the same time basis.
            if (clickNoti >= dayFrom && clickNoti < dayTo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
