/*
 * Keeps built views in static properties and a string-keyed dictionary that live for the whole
 * process and are shared by every caller.
 */
using Xamarin.Forms;
using System.Collections.Generic;

namespace QuateLor.Portable.Helpers
{
    public static class ContentPageCache
    {
        public static ContentView OverviewPage { get; set;}
        public static View Calendar { get; set;}
        public static Dictionary<string, View> PageDictionary { get; set; } = new Dictionary<string, View>();
    }
}
