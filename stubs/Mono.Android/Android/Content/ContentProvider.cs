// Stand-in for Android.Content.ContentProvider (Mono.Android): data the app shares with other apps by URI.
using Android.Database;
using Uri = Android.Net.Uri;

namespace Android.Content
{
    public abstract class ContentProvider : Java.Lang.Object
    {
        public Context Context { get; internal set; }

        public abstract bool OnCreate();

        public abstract ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder);

        public abstract Uri Insert(Uri uri, ContentValues values);

        public abstract int Update(Uri uri, ContentValues values, string selection, string[] selectionArgs);

        public abstract int Delete(Uri uri, string selection, string[] selectionArgs);

        public abstract string GetType(Uri uri);
    }
}
