// Part of the device stand-in: the phone's web view. When a WebView on screen shows an address it has not loaded
// yet, it loads it the way Android's web view does: Navigating first (the app may cancel), then a GET that sends the
// view's cookies (kept in Android's CookieManager), then Navigated (success or failure). The screen shows the page's
// text, one line per paragraph, and its form: `type` fills a field (shown masked, as a password's), `tap` on the
// form's button posts the fields to its action and the view shows the answer.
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

        /// <summary>The form on the page the view shows (null while it loads or when it has none).</summary>
        public static Form FormOf(WebView web)
        {
            return s_loaded.TryGetValue(web, out var loaded) ? loaded.Form : null;
        }

        public static void Submit(WebView web)
        {
            s_loaded.TryGetValue(web, out var loaded);
            var form = loaded.Form;
            loaded.Form = null;
            loaded.Lines = new[] { "(loading)" };
            Load(web, loaded, new Uri(new Uri(loaded.Url), form.Action), new FormUrlEncodedContent(form.Fields));
        }

        private static void Load(WebView web, Loaded loaded, Uri uri, HttpContent post = null)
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
                Form form = null;
                var result = WebNavigationResult.Success;
                try
                {
                    using var handler = new HttpClientHandler { CookieContainer = cookies, UseCookies = true };
                    using var client = new HttpClient(handler);
                    var html = post == null ? await client.GetStringAsync(uri) : await (await client.PostAsync(uri, post)).Content.ReadAsStringAsync();
                    lines = TextOf(html);
                    form = FormIn(html);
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
                        loaded.Form = form;
                        ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, url, result));
                    }
                });
            });
        }

        private static IReadOnlyList<string> TextOf(string html)
        {
            html = Regex.Replace(html, "<(head|form).*?</(head|form)>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<(br|/p|/h[1-6]|/div|/li|/tr)[^>]*>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<[^>]*>", "");
            return WebUtility.HtmlDecode(html).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        }

        private static Form FormIn(string html)
        {
            var form = Regex.Match(html, "<form[^>]*action=\"([^\"]*)\"[^>]*>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            return !form.Success ? null : new Form
            {
                Action = WebUtility.HtmlDecode(form.Groups[1].Value),
                Fields = Regex.Matches(form.Groups[2].Value, "<input[^>]*name=\"([^\"]*)\"").ToDictionary(m => m.Groups[1].Value, m => ""),
                Button = TextOf(Regex.Match(form.Groups[2].Value, "<button[^>]*>(.*?)</button>", RegexOptions.Singleline).Groups[1].Value).FirstOrDefault()
            };
        }

        private sealed class Loaded
        {
            public string Url { get; set; }
            public IReadOnlyList<string> Lines { get; set; }
            public Form Form { get; set; }
        }

        /// <summary>A page's form: its fields (name to the text typed), the button's text and where it posts.</summary>
        public sealed class Form
        {
            public string Action { get; set; }
            public Dictionary<string, string> Fields { get; set; }
            public string Button { get; set; }
        }
    }
}
