using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Label for the watchlist's rehearsal (pre-open) match figures: price, IEP and quantity.
    /// </summary>
    public class RehMatchPrice : Label
    {
    }
}
