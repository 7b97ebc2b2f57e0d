// Stand-in for Android.Graphics.Bitmap and BitmapFactory (Mono.Android): a picture decoded from a resource id, a file
// or a stream. Nothing draws here, so a bitmap keeps where it came from (the resource id, or the encoded bytes).
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int resourceId)
        {
            ResourceId = resourceId;
        }

        internal Bitmap(byte[] data)
        {
            Data = data;
        }

        internal int ResourceId { get; }

        internal byte[] Data { get; }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Resources res, int id)
        {
            return new Bitmap(id);
        }

        public static Bitmap DecodeFile(string pathName)
        {
            return File.Exists(pathName) ? new Bitmap(File.ReadAllBytes(pathName)) : null;
        }

        public static Bitmap DecodeStream(Stream stream)
        {
            if (stream == null)
            {
                return null;
            }
            using var copy = new MemoryStream();
            stream.CopyTo(copy);
            return new Bitmap(copy.ToArray());
        }
    }
}
