/*
 * A XAML markup extension that looks up Text, upper-cased, in the AppResources resource set for
 * LanguageHelper.CurrentCulture(). If no string is found, Text itself is returned.
 */
using QuateLor.Portable.Resources;
using System.Reflection;
using System.Resources;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Helpers
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        static readonly string ResourceId = typeof(AppResources).FullName;

        static readonly Lazy<ResourceManager> resmgr = new Lazy<ResourceManager>(() =>
            new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));

        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null) return "";

            // Keys are upper-cased, so "ok" and "OK" in XAML resolve to the same resource.
            var translation = resmgr.Value.GetString(Text.ToUpper(), LanguageHelper.CurrentCulture());

            if (string.IsNullOrEmpty(translation))
                translation = Text;

            return translation;
        }
    }

}
