using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Row over the watchlist that holds the market index titles; its children are the titles.
    /// </summary>
    public class WatchlistMarketIndexTitleList : StackLayout
    {
    }
}
