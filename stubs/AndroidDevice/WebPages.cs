// Part of the device stand-in: the phone's web view. When a WebView on screen shows an address it has not loaded
// yet, it loads it the way Android's web view does: Navigating first (the app may cancel), then a GET that sends the
// view's cookies (kept in Android's CookieManager), then Navigated (success or failure). The screen shows the page's
// text, one line per paragraph.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Webkit;
using Xamarin.Forms;

namespace AndroidDevice
{
    internal static class WebPages
    {
        private static readonly ConditionalWeakTable<WebView, Loaded> s_loaded = new ConditionalWeakTable<WebView, Loaded>();

        /// <summary>The text of the page the view shows; starts loading it when its address is new.</summary>
        public static IReadOnlyList<string> Lines(WebView web)
        {
            var url = (web.Source as UrlWebViewSource)?.Url;
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                return Array.Empty<string>();
            }
            var loaded = s_loaded.GetOrCreateValue(web);
            if (loaded.Url != url)
            {
                loaded.Url = url;
                loaded.Lines = new[] { "(loading)" };
                Load(web, loaded, uri);
            }
            return loaded.Lines;
        }

        private static void Load(WebView web, Loaded loaded, Uri uri)
        {
            var url = loaded.Url;
            var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, web.Source, url);
            ((IWebViewController)web).SendNavigating(navigating);
            if (navigating.Cancel || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
            {
                loaded.Lines = Array.Empty<string>();
                return;
            }
            var cookies = CookieManager.Instance.Jar;
            if (web.Cookies != null)
            {
                cookies.Add(web.Cookies.GetAllCookies());
            }
            Task.Run(async () =>
            {
                IReadOnlyList<string> lines;
                var result = WebNavigationResult.Success;
                try
                {
                    using var handler = new HttpClientHandler { CookieContainer = cookies, UseCookies = true };
                    using var client = new HttpClient(handler);
                    lines = TextOf(await client.GetStringAsync(uri));
                }
                catch (Exception ex)
                {
                    lines = new[] { "(page not loaded: " + ex.Message + ")" };
                    result = WebNavigationResult.Failure;
                }
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (loaded.Url == url)
                    {
                        loaded.Lines = lines;
                        ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, url, result));
                    }
                });
            });
        }

        private static IReadOnlyList<string> TextOf(string html)
        {
            html = Regex.Replace(html, "<head.*?</head>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<(br|/p|/h[1-6]|/div|/li|/tr)[^>]*>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<[^>]*>", "");
            return WebUtility.HtmlDecode(html).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        }

        private sealed class Loaded
        {
            public string Url { get; set; }
            public IReadOnlyList<string> Lines { get; set; }
        }
    }
}
