// Stand-in for Xamarin.Essentials.AppInfo and VersionTracking: the installed package's name and version, read from
// the AndroidManifest.xml the app's build puts beside it.
using System;
using System.IO;
using System.Xml.Linq;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        private static readonly XNamespace s_android = "http://schemas.android.com/apk/res/android";
        private static readonly Lazy<XElement> s_manifest = new Lazy<XElement>(() =>
        {
            var path = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            return File.Exists(path) ? XDocument.Load(path).Root : new XElement("manifest");
        });

        public static string PackageName => (string)s_manifest.Value.Attribute("package") ?? "";

        public static string VersionString => (string)s_manifest.Value.Attribute(s_android + "versionName") ?? "1.0";

        public static string BuildString => (string)s_manifest.Value.Attribute(s_android + "versionCode") ?? "1";
    }

    public static class VersionTracking
    {
        public static string CurrentVersion => AppInfo.VersionString;
    }
}
