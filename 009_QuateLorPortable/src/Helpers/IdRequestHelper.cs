/*
 * Makes a request id from the local clock as milliseconds since the Unix epoch.
 */
using System;

namespace QuateLor.Portable.Helpers
{
    public class IdRequestHelper
    {
		public static long GetIdRequest()
		{
			// DateTime.Now is local time, so the value is shifted by the local UTC offset; the
			// cast to long drops any fraction of a millisecond.
			return (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
		}
    }
}
