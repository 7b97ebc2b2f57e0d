// Stand-in for Android.Net.Uri (Mono.Android): an address kept as the text it was made from.
using System.Collections.Generic;
using System.Linq;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public static Uri FromParts(string scheme, string ssp, string fragment)
        {
            return new Uri(scheme + ":" + ssp + (fragment == null ? "" : "#" + fragment));
        }

        /// <summary>The part after "scheme://" up to the next "/".</summary>
        public string Authority => _text.Contains("://") ? AfterScheme.Split('/')[0] : null;

        public string LastPathSegment => PathSegments.LastOrDefault();

        public IList<string> PathSegments => (Authority == null ? _text : AfterScheme.Substring(Authority.Length)).Split('/', System.StringSplitOptions.RemoveEmptyEntries);

        private string AfterScheme => _text.Substring(_text.IndexOf("://") + 3);

        public override string ToString()
        {
            return _text;
        }
    }
}
