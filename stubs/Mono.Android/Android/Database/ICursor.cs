// Stand-in for Android.Database.ICursor (Mono.Android): rows a query returns, read one row at a time.
namespace Android.Database
{
    public interface ICursor
    {
        string[] GetColumnNames();

        bool MoveToNext();

        string GetString(int columnIndex);

        void Close();
    }
}
