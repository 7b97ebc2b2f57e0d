using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Effect that draws a shadow under the watchlist's list. Where no platform effect is
    /// registered under its id, the list shows without it.
    /// </summary>
    public class WatchlistListViewShadowEffect : RoutingEffect
    {
        public WatchlistListViewShadowEffect()
            : base("QuateLor.WatchlistListViewShadowEffect")
        {
        }
    }
}
