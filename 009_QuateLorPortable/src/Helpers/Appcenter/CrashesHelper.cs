using System;
using System.Collections.Generic;
using System.Linq;

namespace QuateLor.Portable.Helpers.Appcenter
{
    /// <summary>
    /// Reports handled errors, network failures and failed calls (an address with its status) to
    /// the error log, with optional key/value properties. It never throws, so callers may use it
    /// inside catch blocks.
    /// </summary>
    public static class CrashesHelper
    {
        private const string Category = "Crashes";
        private const string NetworkCategory = "Crashes.Network";

        /// <summary>
        /// Reports a handled exception; also callable as e.TrackError().
        /// </summary>
        public static void TrackError(this Exception exception)
        {
            TrackError(exception, null);
        }

        public static void TrackError(Exception exception, Dictionary<string, string> properties)
        {
            Write(Category, exception?.ToString() ?? "(null exception)", properties);
        }

        /// <summary>
        /// Reports a call that did not succeed: the address and the status (code or text) it got.
        /// </summary>
        public static void TrackError(string url, string statusCode)
        {
            Write(Category, "Request failed: " + url, new Dictionary<string, string> { { "statuscode", statusCode } });
        }

        public static void TrackErrorNetwork(Exception exception)
        {
            Write(NetworkCategory, exception?.ToString() ?? "(null exception)", null);
        }

        public static void TrackErrorNetwork(Exception exception, string detail)
        {
            Write(NetworkCategory, exception?.Message + Environment.NewLine + detail, null);
        }

        public static void TrackErrorNetwork(string message, Dictionary<string, string> properties)
        {
            Write(NetworkCategory, message, properties);
        }

        private static void Write(string category, string message, Dictionary<string, string> properties)
        {
            try
            {
                var text = $"[{category}] {DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}";
                if (properties != null && properties.Count > 0)
                {
                    text += Environment.NewLine + "  " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
                }
                System.Diagnostics.Debug.WriteLine(text);
                Console.Error.WriteLine(text);
            }
            catch
            {
                // Logging must never break the caller.
            }
        }
    }
}
