using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// The app's scroll view; it scrolls as Xamarin.Forms' own does.
    /// </summary>
    public class CustomScrollView : ScrollView
    {
    }
}
