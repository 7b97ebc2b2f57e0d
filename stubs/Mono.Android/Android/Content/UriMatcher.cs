// Stand-in for Android.Content.UriMatcher (Mono.Android): finds the code of the first added pattern a content URI
// matches; in a pattern "*" stands for any one path segment, "#" for a number.
using System.Collections.Generic;
using System.Linq;
using Uri = Android.Net.Uri;

namespace Android.Content
{
    public class UriMatcher : Java.Lang.Object
    {
        public const int NoMatch = -1;

        private readonly int _code;
        private readonly List<(string Authority, string[] Path, int Code)> _patterns = new List<(string, string[], int)>();

        public UriMatcher(int code)
        {
            _code = code;
        }

        public void AddURI(string authority, string path, int code)
        {
            _patterns.Add((authority, (path ?? "").Split('/', System.StringSplitOptions.RemoveEmptyEntries), code));
        }

        public int Match(Uri uri)
        {
            var segments = uri.PathSegments;
            foreach (var pattern in _patterns)
            {
                if (pattern.Authority == uri.Authority && pattern.Path.Length == segments.Count
                    && pattern.Path.Zip(segments, (p, s) => p == s || p == "*" || (p == "#" && s.All(char.IsDigit))).All(m => m))
                {
                    return pattern.Code;
                }
            }
            return _code;
        }
    }
}
