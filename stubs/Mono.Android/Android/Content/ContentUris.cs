// Stand-in for Android.Content.ContentUris (Mono.Android): the URI of one row of a content URI.
using Uri = Android.Net.Uri;

namespace Android.Content
{
    public static class ContentUris
    {
        public static Uri WithAppendedId(Uri contentUri, long id)
        {
            return Uri.Parse(contentUri.ToString().TrimEnd('/') + "/" + id);
        }
    }
}
