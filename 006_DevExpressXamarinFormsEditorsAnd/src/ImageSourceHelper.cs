/*
 * Turns Xamarin.Forms file, stream and URI image sources into Android Bitmaps, blocking until each
 * one is loaded.
 */
using Android.Content;
using Android.Graphics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AndroidX = Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors.Android.DataForm {
	static class ImageSourceHelper {
		public static Bitmap GetBitmapFileImageSource(FileImageSource fileImageSource, Context context) {
			// A path that exists on disk is decoded directly. Otherwise the name is looked up as
			// an app resource.
			if(System.IO.File.Exists(fileImageSource.File))
				return BitmapFactory.DecodeFile(fileImageSource.File);
			return AndroidX.ResourceManager.GetBitmap(context.Resources, fileImageSource.File);
		}
		public static Bitmap GetBitmapStreamImageSource(StreamImageSource imageSource) {
			// Blocks on the stream task before decoding.
			Stream Stream = imageSource.Stream(CancellationToken.None).Result;
			return BitmapFactory.DecodeStream(Stream);
		}
		public static Bitmap GetBitmapUriImageSource(UriImageSource uriImageSource, Context context) {
			// The URI load runs as a separate task, and the caller blocks on its Result until the
			// bitmap arrives.
			return Task.Factory.StartNew(() => {
				var loader = new AndroidX.ImageLoaderSourceHandler();
				Task<Bitmap> bitmapResult = loader.LoadImageAsync(uriImageSource, context, default(CancellationToken));
				return bitmapResult.Result;
			}).Result;
		}
	}
}
