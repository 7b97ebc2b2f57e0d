// Stand-in for Android.Database.Sqlite.SQLiteCursor (Mono.Android): the rows of one query, read when it ran.
using System.Collections.Generic;

namespace Android.Database.Sqlite
{
    internal sealed class SQLiteCursor : ICursor
    {
        private readonly string[] _columns;
        private readonly List<string[]> _rows;
        private int _position = -1;

        public SQLiteCursor(string[] columns, List<string[]> rows)
        {
            _columns = columns;
            _rows = rows;
        }

        public string[] GetColumnNames()
        {
            return _columns;
        }

        public bool MoveToNext()
        {
            _position = System.Math.Min(_position + 1, _rows.Count);
            return _position < _rows.Count;
        }

        public string GetString(int columnIndex)
        {
            return _rows[_position][columnIndex];
        }

        public void Close()
        {
        }
    }
}
