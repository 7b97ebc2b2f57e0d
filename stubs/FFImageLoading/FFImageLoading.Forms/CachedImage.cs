// Stand-in for FFImageLoading.Forms.CachedImage (not served): a plain Xamarin.Forms Image. Its own Source
// property reads XAML strings with FFImageLoading's converter ("resource://Name" is the embedded resource
// Name) and passes the image on to Image.Source.
using FFImageLoading.Cache;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static new readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage), null,
                propertyChanged: (b, o, n) => ((CachedImage)b).OnSourceSet((ImageSource)n));

        [TypeConverter(typeof(ImageSourceConverter))]
        public new ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public CacheType? CacheType { get; set; }

        private void OnSourceSet(ImageSource source)
        {
            if (source is UriImageSource uri && uri.Uri.Scheme == "resource")
            {
                // Shown through Image.Source: setting this property again would drop the binding that set it.
                base.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString(uri.Uri.OriginalString);
                return;
            }
            base.Source = source;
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
