// Stand-in for Android.Database.ICursor (Mono.Android): rows a query returns.
namespace Android.Database
{
    public interface ICursor
    {
    }
}
