// Stand-in for FFImageLoading.Svg.Forms.SvgCachedImage (not served): a CachedImage; nothing renders SVG here.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
