// Stand-in for Android.Content.ContentValues (Mono.Android): the column values of one row.
namespace Android.Content
{
    public sealed class ContentValues : Java.Lang.Object
    {
    }
}
