// Stand-in for FFImageLoading.Forms.ImageSourceConverter (not served): "resource://Name" gives the embedded
// resource Name (from whichever loaded assembly holds it), an http(s) address a UriImageSource, anything else a file.
using System;
using System.Linq;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class ImageSourceConverter : TypeConverter
    {
        private const string ResourceScheme = "resource://";

        public override object ConvertFromInvariantString(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }
            if (value.StartsWith(ResourceScheme, StringComparison.OrdinalIgnoreCase))
            {
                var name = value.Substring(ResourceScheme.Length);
                var assembly = AppDomain.CurrentDomain.GetAssemblies()
                    .FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(name));
                return assembly == null ? ImageSource.FromFile(name) : ImageSource.FromResource(name, assembly);
            }
            if (Uri.TryCreate(value, UriKind.Absolute, out var uri) && (uri.Scheme == "http" || uri.Scheme == "https"))
            {
                return ImageSource.FromUri(uri);
            }
            return ImageSource.FromFile(value);
        }
    }
}
