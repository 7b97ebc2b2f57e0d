using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AppCenter.Crashes;

namespace QuateLor.Portable.Helpers.Appcenter
{
    /// <summary>
    /// Reports handled errors, network failures and failed calls (an address with its status) to
    /// crash reporting, with optional key/value properties written to the error log beside them.
    /// It never throws, so callers may use it inside catch blocks.
    /// </summary>
    public static class CrashesHelper
    {
        /// <summary>
        /// Reports a handled exception; also callable as e.TrackError().
        /// </summary>
        public static void TrackError(this Exception exception)
        {
            TrackError(exception, null);
        }

        public static void TrackError(Exception exception, Dictionary<string, string> properties)
        {
            Report(exception ?? new Exception("(null exception)"), properties);
        }

        /// <summary>
        /// Reports a call that did not succeed: the address and the status (code or text) it got.
        /// </summary>
        public static void TrackError(string url, string statusCode)
        {
            Report(new Exception("Request failed: " + url), new Dictionary<string, string> { { "statuscode", statusCode } });
        }

        public static void TrackErrorNetwork(Exception exception)
        {
            Report(exception ?? new Exception("(null exception)"), null);
        }

        public static void TrackErrorNetwork(Exception exception, string detail)
        {
            Report(exception ?? new Exception("(null exception)"), new Dictionary<string, string> { { "detail", detail } });
        }

        public static void TrackErrorNetwork(string message, Dictionary<string, string> properties)
        {
            Report(new Exception(message), properties);
        }

        private static void Report(Exception exception, Dictionary<string, string> properties)
        {
            try
            {
                Crashes.TrackError(exception);
                if (properties != null && properties.Count > 0)
                {
                    var text = "  " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
                    System.Diagnostics.Debug.WriteLine(text);
                    Console.Error.WriteLine(text);
                }
            }
            catch
            {
                // Reporting must never break the caller.
            }
        }
    }
}
