using System;
using System.IO;
using System.Linq;
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Price chart of one symbol: a web view on the local chart page (the full chart for
    /// ChartType "Normal", the compact detail chart otherwise). The page address carries the
    /// symbol, interval, locale, refresh period, session and the chart data feed address in its
    /// query; an empty Symbol unloads the page.
    /// </summary>
    public class ChartDetail : WebView
    {
        private const string PagePrefix = "QuateLor.Portable.Resources.Chart.";

        /// <summary>
        /// The chart pages are written once per run from the assembly's resources into the
        /// app-data folder, where a web view can load them by file address with a query.
        /// </summary>
        private static readonly Lazy<string> _pageFolder = new Lazy<string>(WritePages);

        public static readonly BindableProperty SymbolProperty = Create(nameof(Symbol));
        public static readonly BindableProperty ChartTypeProperty = Create(nameof(ChartType));
        public static readonly BindableProperty LocaleProperty = Create(nameof(Locale));
        public static readonly BindableProperty IntervalProperty = Create(nameof(Interval));
        public static readonly BindableProperty UpdateFrequencyProperty = Create(nameof(UpdateFrequency));
        public static readonly BindableProperty SessionTokenProperty = Create(nameof(SessionToken));

        public string Symbol
        {
            get { return (string)GetValue(SymbolProperty); }
            set { SetValue(SymbolProperty, value); }
        }

        public string ChartType
        {
            get { return (string)GetValue(ChartTypeProperty); }
            set { SetValue(ChartTypeProperty, value); }
        }

        public string Locale
        {
            get { return (string)GetValue(LocaleProperty); }
            set { SetValue(LocaleProperty, value); }
        }

        public string Interval
        {
            get { return (string)GetValue(IntervalProperty); }
            set { SetValue(IntervalProperty, value); }
        }

        public string UpdateFrequency
        {
            get { return (string)GetValue(UpdateFrequencyProperty); }
            set { SetValue(UpdateFrequencyProperty, value); }
        }

        public string SessionToken
        {
            get { return (string)GetValue(SessionTokenProperty); }
            set { SetValue(SessionTokenProperty, value); }
        }

        private static BindableProperty Create(string name)
        {
            return BindableProperty.Create(name, typeof(string), typeof(ChartDetail), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ChartDetail)bindable).Load());
        }

        private void Load()
        {
            if (string.IsNullOrEmpty(Symbol))
            {
                Source = null;
                return;
            }
            var page = ChartType == "Normal" ? ChartConstants.ChartWhite : ChartConstants.ChartDetailWhite;
            var query = string.Join("&", new[]
            {
                "symbol=" + Uri.EscapeDataString(Symbol),
                "interval=" + Uri.EscapeDataString(Interval ?? "D"),
                "locale=" + Uri.EscapeDataString(Locale ?? ""),
                "updateFrequency=" + Uri.EscapeDataString(UpdateFrequency ?? ""),
                "sessionToken=" + Uri.EscapeDataString(SessionToken ?? ""),
                "datafeed=" + Uri.EscapeDataString(AppSettings.ChartDataFeedUrl)
            });
            Source = new UrlWebViewSource { Url = new Uri(Path.Combine(_pageFolder.Value, page)).AbsoluteUri + "?" + query };
        }

        private static string WritePages()
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "chart");
            Directory.CreateDirectory(folder);
            var assembly = typeof(ChartDetail).Assembly;
            foreach (var name in assembly.GetManifestResourceNames().Where(n => n.StartsWith(PagePrefix)))
            {
                using (var resource = assembly.GetManifestResourceStream(name))
                using (var file = File.Create(Path.Combine(folder, name.Substring(PagePrefix.Length))))
                {
                    resource.CopyTo(file);
                }
            }
            return folder;
        }
    }
}
