// Stand-in for Android.Database.Sqlite.SQLiteDatabase (Mono.Android): an SQLite database file, through
// Microsoft.Data.Sqlite; values are kept and read as text.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Microsoft.Data.Sqlite;

namespace Android.Database.Sqlite
{
    public sealed class SQLiteDatabase : Java.Lang.Object
    {
        private readonly string _connectionString;

        internal SQLiteDatabase(string path)
        {
            _connectionString = new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString();
        }

        public interface ICursorFactory
        {
        }

        public void ExecSQL(string sql)
        {
            Run(sql, null, c => c.ExecuteNonQuery());
        }

        public ICursor RawQuery(string sql, string[] selectionArgs)
        {
            return Run(sql, selectionArgs, c =>
            {
                using var reader = c.ExecuteReader();
                var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                var rows = new List<string[]>();
                while (reader.Read())
                {
                    rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? null : reader.GetValue(i).ToString()).ToArray());
                }
                return new SQLiteCursor(columns, rows);
            });
        }

        /// <summary>Adds a row; its row id, or -1 when it could not be added.</summary>
        public long Insert(string table, string nullColumnHack, ContentValues values)
        {
            var keys = values.Values.Keys.ToArray();
            var sql = "INSERT INTO " + table + " (" + string.Join(", ", keys) + ") VALUES (" + string.Join(", ", keys.Select((k, i) => "@v" + i)) + "); SELECT last_insert_rowid();";
            try
            {
                return Run(sql, null, c => (long)c.ExecuteScalar(), values);
            }
            catch (SqliteException)
            {
                return -1;
            }
        }

        public int Update(string table, ContentValues values, string whereClause, string[] whereArgs)
        {
            var keys = values.Values.Keys.ToArray();
            var sql = "UPDATE " + table + " SET " + string.Join(", ", keys.Select((k, i) => k + " = @v" + i)) + Where(whereClause);
            return Run(sql, whereArgs, c => c.ExecuteNonQuery(), values);
        }

        public int Delete(string table, string whereClause, string[] whereArgs)
        {
            return Run("DELETE FROM " + table + Where(whereClause), whereArgs, c => c.ExecuteNonQuery());
        }

        private static string Where(string whereClause)
        {
            return string.IsNullOrEmpty(whereClause) ? "" : " WHERE " + whereClause;
        }

        /// <summary>Runs one statement: "?" take the arguments in order, the values are @v0, @v1...</summary>
        private T Run<T>(string sql, string[] args, System.Func<SqliteCommand, T> run, ContentValues values = null)
        {
            using var connection = new SqliteConnection(_connectionString);
            connection.Open();
            using var command = connection.CreateCommand();
            var parts = sql.Split('?');
            command.CommandText = string.Concat(parts.Select((p, i) => i == 0 ? p : "@a" + (i - 1) + p));
            for (var i = 0; i < parts.Length - 1; i++)
            {
                command.Parameters.AddWithValue("@a" + i, args[i]);
            }
            var index = 0;
            foreach (var value in values?.Values.Values ?? Enumerable.Empty<string>())
            {
                command.Parameters.AddWithValue("@v" + index++, (object)value ?? System.DBNull.Value);
            }
            return run(command);
        }
    }
}
