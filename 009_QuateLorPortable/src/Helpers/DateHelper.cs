using System;
using System.Globalization;
using System.Threading.Tasks;
using Prism.Services;
using QuateLor.Portable.Resources;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// Date conversions shared by the report and notification screens. Server times are
    /// Vietnam time (UTC+7).
    /// </summary>
    public static class DateHelper
    {
        private static readonly TimeSpan VietnamOffset = TimeSpan.FromHours(7);
        private static readonly string[] DateFormats =
        {
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy", "yyyy-MM-dd"
        };

        /// <summary>
        /// The server's current time, as last read by a screen; notifications show their age
        /// against it.
        /// </summary>
        public static DateTime DateTimeNow { get; set; } = DateTime.Now;

        /// <summary>
        /// A device-local time expressed in server time (UTC+7), e.g. 03:00 UTC gives 10:00.
        /// </summary>
        public static DateTime ConvertTimeToUtc(DateTime localTime)
        {
            var utc = localTime.Kind == DateTimeKind.Utc ? localTime : localTime.ToUniversalTime();
            return DateTime.SpecifyKind(utc + VietnamOffset, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC of a server time written as text (ISO,
        /// "dd/MM/yyyy HH:mm:ss" or the current culture's form), or of a number already in
        /// milliseconds; 0 when the text is not a date.
        /// </summary>
        public static long ConvertStringToEpochTime(string dateText)
        {
            if (string.IsNullOrWhiteSpace(dateText))
            {
                return 0;
            }
            if (long.TryParse(dateText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var epoch))
            {
                return epoch;
            }
            if (!DateTime.TryParseExact(dateText.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                && !DateTime.TryParse(dateText, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                return 0;
            }
            return new DateTimeOffset(DateTime.SpecifyKind(date, DateTimeKind.Unspecified), VietnamOffset).ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// True when a picked report date lies within the allowed range (not before
        /// earliestDate); otherwise tells the user how far back reports go and returns false.
        /// </summary>
        public static async Task<bool> CheckDateReport(DateTime date, DateTime earliestDate, IPageDialogService pageDialogService)
        {
            if (date.Date >= earliestDate.Date)
            {
                return true;
            }
            if (pageDialogService != null)
            {
                await pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources.CHECKDATEREPORT, "OK");
            }
            return false;
        }
    }
}
