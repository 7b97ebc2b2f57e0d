using System;
using System.Net;
using static QuateLor.Portable.Configurations.AppConstants;
using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Web view for the account web pages. Each page it loads carries the session and language
    /// cookies from App.CookieCollection; each navigation tells the app (SessionLost with the
    /// address, so the view model can recheck the session and handle downloads and links), and
    /// each finished load ends the spinner (LoadingWebview, "LoadWeb").
    /// </summary>
    public class CookieWebView : WebView
    {
        public CookieWebView()
        {
            Navigating += (sender, e) => Send(app => MessagingCenter.Send(app, TradingConstants.SessionLost, e.Url));
            Navigated += (sender, e) => Send(app =>
            {
                MessagingCenter.Send(app, TradingConstants.LoadingWebview);
                MessagingCenter.Send(app, "LoadWeb");
            });
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            // The cookies are in place before the view (and its renderer) hears of a new source.
            if (propertyName == SourceProperty.PropertyName && App.CookieCollection != null)
            {
                var cookies = new CookieContainer();
                cookies.Add(App.CookieCollection);
                Cookies = cookies;
            }
            base.OnPropertyChanged(propertyName);
        }

        private static void Send(Action<App> send)
        {
            if (Application.Current is App app)
            {
                send(app);
            }
        }
    }
}
