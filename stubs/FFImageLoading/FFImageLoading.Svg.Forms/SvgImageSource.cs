// Stand-in for FFImageLoading.Svg.Forms.SvgImageSource (not served): an SVG image read from an embedded resource.
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgImageSource : StreamImageSource
    {
        public string Resource { get; private set; }

        public static SvgImageSource FromResource(string resource)
        {
            var assembly = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(resource));
            return new SvgImageSource
            {
                Resource = resource,
                Stream = token => Task.FromResult(assembly?.GetManifestResourceStream(resource))
            };
        }

        /// <summary>The resource name, as the device's screen shows an image.</summary>
        public override string ToString()
        {
            return Resource;
        }
    }
}
