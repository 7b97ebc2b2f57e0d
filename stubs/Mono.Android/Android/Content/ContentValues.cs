// Stand-in for Android.Content.ContentValues (Mono.Android): the column values of one row.
using System.Collections.Generic;

namespace Android.Content
{
    public sealed class ContentValues : Java.Lang.Object
    {
        internal Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

        public void Put(string key, string value)
        {
            Values[key] = value;
        }
    }
}
