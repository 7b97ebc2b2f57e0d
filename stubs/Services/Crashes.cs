// Stand-in for Microsoft.AppCenter.Crashes.Crashes (not served): a tracked error is logged to stderr.
using System;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception)
        {
            Console.Error.WriteLine("Crashes.TrackError " + exception?.GetType().Name + ": " + exception?.Message);
        }
    }
}
