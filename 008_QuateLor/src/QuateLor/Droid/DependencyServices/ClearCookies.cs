using Android.Webkit;
using QuateLor.Portable.DependencyServices;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// Empties the web views' cookie jar before a page gets the current session's cookies.
    /// </summary>
    public class ClearCookies : IClearCookies
    {
        public void Clear()
        {
            CookieManager.Instance.RemoveAllCookies(null);
            CookieManager.Instance.Flush();
        }
    }
}
