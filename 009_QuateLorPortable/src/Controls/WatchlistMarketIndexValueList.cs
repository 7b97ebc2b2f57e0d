using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Row under the market index titles that holds each index's value; its children are the
    /// values.
    /// </summary>
    public class WatchlistMarketIndexValueList : StackLayout
    {
    }
}
