// Stand-in for Android.Database.Sqlite.SQLiteOpenHelper (Mono.Android): opens the app's named database (in the
// app-data folder's databases/), creating it through OnCreate the first time.
using System;
using System.IO;
using Android.Content;

namespace Android.Database.Sqlite
{
    public abstract class SQLiteOpenHelper : Java.Lang.Object
    {
        private readonly string _name;
        private SQLiteDatabase _database;

        protected SQLiteOpenHelper(Context context, string name, SQLiteDatabase.ICursorFactory factory, int version)
        {
            _name = name;
        }

        public SQLiteDatabase ReadableDatabase => WritableDatabase;

        public SQLiteDatabase WritableDatabase
        {
            get
            {
                if (_database == null)
                {
                    var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "QuateLor", "databases");
                    Directory.CreateDirectory(folder);
                    var path = Path.Combine(folder, _name);
                    var created = !File.Exists(path);
                    _database = new SQLiteDatabase(path);
                    if (created)
                    {
                        OnCreate(_database);
                    }
                }
                return _database;
            }
        }

        public abstract void OnCreate(SQLiteDatabase db);
    }
}
