// Stand-in for Java.Util.Date (Mono.Android): a moment as milliseconds since 1970-01-01 UTC.
using System;

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        public Date()
        {
            Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public long Time { get; set; }
    }
}
