// Stand-in for Microsoft.AppCenter.Analytics.Analytics (not served): a tracked event is logged to stderr.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            var values = properties == null ? "" : " " + string.Join(" ", properties.Select(p => p.Key + "=" + p.Value));
            System.Console.Error.WriteLine("Analytics.TrackEvent " + name + values);
        }
    }
}
