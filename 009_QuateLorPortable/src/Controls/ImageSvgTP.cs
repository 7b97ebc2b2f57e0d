using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Icon image of the watchlist header; the page adds its tap.
    /// </summary>
    public class ImageSvgTP : Image
    {
    }
}
