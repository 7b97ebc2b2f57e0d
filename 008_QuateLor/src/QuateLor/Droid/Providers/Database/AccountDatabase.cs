using Android.Content;
using Android.Database.Sqlite;
using QuateLor.Droid.Models;

namespace QuateLor.Droid.Providers.Database
{
    /// <summary>
    /// The key-value table accounts(keyname, valuedb) that the account providers share with the futures app:
    /// the session and the app's status, one row per key.
    /// </summary>
    public class AccountDatabase : SQLiteOpenHelper
    {
        public const string TableName = "accounts";
        private const string DatabaseName = "accounts.db";
        private const int DatabaseVersion = 1;

        public AccountDatabase(Context context) : base(context, DatabaseName, null, DatabaseVersion)
        {
        }

        public override void OnCreate(SQLiteDatabase db)
        {
            db.ExecSQL("CREATE TABLE " + TableName + " (" + KeyColumns.Key + " TEXT PRIMARY KEY, " + KeyColumns.Value + " TEXT)");
        }

        /// <summary>Sets the value of a key, adding its row the first time.</summary>
        public void Save(string key, string value)
        {
            var values = new ContentValues();
            values.Put(KeyColumns.Key, key);
            values.Put(KeyColumns.Value, value);
            if (WritableDatabase.Update(TableName, values, KeyColumns.Key + " = ?", new[] { key }) == 0)
            {
                WritableDatabase.Insert(TableName, null, values);
            }
        }

        public void Delete(string key)
        {
            WritableDatabase.Delete(TableName, KeyColumns.Key + " = ?", new[] { key });
        }
    }
}
