// Stand-in for Xamarin.Forms.Platform.Android.ResourceManager and ImageLoaderSourceHandler
// (Xamarin.Forms.Platform.Android): bitmaps of the app's drawables by file name (from the generated Resource.Drawable
// ids, found when Forms.Init runs), and of images at a URI.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;

namespace Xamarin.Forms.Platform.Android
{
    public static class ResourceManager
    {
        private static Type s_drawableClass;

        internal static void Init(Assembly app)
        {
            s_drawableClass = app.GetTypes().FirstOrDefault(t => t.Name == "Drawable" && t.DeclaringType?.Name == "Resource");
        }

        /// <summary>The drawable named by the file name (its extension dropped); null when the app has none.</summary>
        public static Bitmap GetBitmap(this Resources resource, string name)
        {
            var id = s_drawableClass?.GetField(Path.GetFileNameWithoutExtension(name ?? ""))?.GetValue(null) as int?;
            return id.HasValue ? BitmapFactory.DecodeResource(resource, id.Value) : null;
        }
    }

    public sealed class ImageLoaderSourceHandler
    {
        public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default)
        {
            if (!(imagesource is UriImageSource source) || source.Uri == null)
            {
                return null;
            }
            using var client = new HttpClient();
            var data = await client.GetByteArrayAsync(source.Uri, cancelationToken).ConfigureAwait(false);
            return BitmapFactory.DecodeStream(new MemoryStream(data));
        }
    }
}
