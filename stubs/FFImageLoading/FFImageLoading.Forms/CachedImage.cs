// Stand-in for FFImageLoading.Forms.CachedImage (not served): a plain Xamarin.Forms Image; a
// "resource://Name" source is turned into the embedded resource of that name.
using FFImageLoading.Cache;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public CacheType? CacheType { get; set; }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SourceProperty.PropertyName && Source is UriImageSource uri && uri.Uri.Scheme == "resource")
            {
                Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString(uri.Uri.OriginalString);
            }
        }
    }
}

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All
    }
}

namespace FFImageLoading
{
    internal static class Unused
    {
    }
}
