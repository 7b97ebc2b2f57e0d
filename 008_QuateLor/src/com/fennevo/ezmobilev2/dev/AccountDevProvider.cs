using Android.Content;
using Android.Database;
using Android.Net;
using QuateLor.Droid.Providers.Database;
using Java.Lang;

namespace com.fennevo.ezmobilev2.dev
{
    [ContentProvider(new[] { AUTHORITY }, Exported = true)]
    public class AccountDevProvider : ContentProvider
    {
        private static string BASE_PATH = "accounts";
        public static readonly Uri CONTENT_URI = Uri.Parse("content://com.fennevo.ezmobilev2.dev.AccountDevProvider/" + BASE_PATH);
        public const string AUTHORITY = "com.fennevo.ezmobilev2.dev.AccountDevProvider";
        public const string ACCOUNTS_MIME_TYPE = "vnd.android.cursor.dir/vnd.com.fennevo.ezmobilev2.dev.Accounts";
        public const string ACCOUNT_MIME_TYPE = "vnd.android.cursor.item/vnd.com.fennevo.ezmobilev2.dev.Accounts";
        private AccountDatabase acDB;

        private const int GET_ALL = 0;
        private const int GET_ONE = 1;
        private static UriMatcher uriMatcher = BuildUriMatcher();
        private static UriMatcher BuildUriMatcher()
        {
            UriMatcher matcher = new UriMatcher(UriMatcher.NoMatch);
            matcher.AddURI(AUTHORITY, BASE_PATH, GET_ALL);
            matcher.AddURI(AUTHORITY, BASE_PATH + "/*", GET_ONE);

            return matcher;
        }
        public override bool OnCreate()
        {
            acDB = new AccountDatabase(Context);
            return true;
        }

        public override int Delete(Uri uri, string selection, string[] selectionArgs)
        {
                return this.acDB.WritableDatabase.Delete(BASE_PATH, selection, selectionArgs);
        }

        public override string GetType(Uri uri)
        {
            switch (uriMatcher.Match(uri))
            {
                case GET_ALL:
                    return ACCOUNTS_MIME_TYPE;
                case GET_ONE:
                    return ACCOUNT_MIME_TYPE;
                default:
                    throw new IllegalArgumentException("Unknown Uri: " + uri);
            }
        }
        public override Uri Insert(Uri uri, ContentValues values)
        {
                long id = this.acDB.WritableDatabase.Insert(BASE_PATH, "", values);

                if (id > 0)
                {
                    Uri noteUri = ContentUris.WithAppendedId(CONTENT_URI, id);
                    Android.App.Application.Context.ContentResolver.NotifyChange(noteUri, null);
                    return noteUri;
                }
                else
                {
                    return null;
                }
        }

        public override ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            switch (uriMatcher.Match(uri))
            {
                case GET_ALL:
                    return GetFromDatabase();
                case GET_ONE:
                    string key = uri.LastPathSegment;
                    return GetFromDatabase(key);
                default:
                    throw new IllegalArgumentException("Unknown Uri: " + uri);
            }
        }

        private ICursor GetFromDatabase()
        {
            ICursor cursor = this.acDB.ReadableDatabase.RawQuery("SELECT * FROM accounts", null);
            return cursor;
        }

        private ICursor GetFromDatabase(string key)
        {
            try
            {
                ICursor cursor = this.acDB.ReadableDatabase.RawQuery("SELECT accounts.valuedb FROM accounts WHERE accounts.keyname = ?", new string[] { key ?? "" });

                return cursor;
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        public override int Update(Uri uri, ContentValues values, string selection, string[] selectionArgs)
        {
            int count = this.acDB.WritableDatabase.Update(BASE_PATH, values, selection, selectionArgs);
            Android.App.Application.Context.ContentResolver.NotifyChange(uri, null);
            return count;
        }
    }
}
