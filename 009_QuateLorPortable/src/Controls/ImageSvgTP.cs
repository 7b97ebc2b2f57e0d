using FFImageLoading.Svg.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// SVG icon of the watchlist header; the page adds its tap.
    /// </summary>
    public class ImageSvgTP : SvgCachedImage
    {
    }
}
