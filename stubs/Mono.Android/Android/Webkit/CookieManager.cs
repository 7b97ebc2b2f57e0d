// Stand-in for Android.Webkit.CookieManager (Mono.Android): the cookie jar the phone's web views share. The device's
// web view sends these cookies with every page it loads, together with the cookies the app gives the view itself.
using System.Net;

namespace Android.Webkit
{
    public class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();

        /// <summary>The cookies kept for the web views.</summary>
        public CookieContainer Jar { get; private set; } = new CookieContainer();

        /// <summary>Empties the jar; the app passes no callback, so none is told.</summary>
        public void RemoveAllCookies(IValueCallback callback)
        {
            Jar = new CookieContainer();
        }

        /// <summary>Android writes the jar to disk; this one lives in memory only.</summary>
        public void Flush()
        {
        }
    }
}
