/*
 * Treats the device as ready only when Xamarin.Essentials reports full internet access; the
 * overload also hands back the access value it read.
 */
using Xamarin.Essentials;

namespace QuateLor.Portable.Infrastructure
{
    public static class NetworkStateMonitor
    {
        public static bool NetworkIsReady()
        {
            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }

        public static bool NetworkIsReady(out NetworkAccess networkAccess)
        {
            networkAccess = Connectivity.NetworkAccess;
            return networkAccess == NetworkAccess.Internet;
        }
    }

}
