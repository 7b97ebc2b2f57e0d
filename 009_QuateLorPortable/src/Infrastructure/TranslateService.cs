/*
 * Looks up localized strings in the AppResources resource set, upper-casing the key and using
 * LanguageHelper's current culture. A missing or empty entry returns the key itself, and a null
 * key returns null.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Resources;
using Prism.Ioc;

namespace QuateLor.Portable.Infrastructure
{
    public class TranslateService : ITranslateService
    {
        private readonly string _resourceId;
        private readonly System.Lazy<ResourceManager> _resourceManager;

        private CultureInfo _cultureInfo;

        public TranslateService()
        {
            _resourceId = typeof(AppResources).FullName;
            // Lazy delays building the ResourceManager until the first Translate call; the
            // resources are read from the assembly that defines TranslateExtension.
            _resourceManager =
                new System.Lazy<ResourceManager>(() => new ResourceManager(_resourceId,
                    typeof(TranslateExtension).GetTypeInfo().Assembly));
            _cultureInfo = CultureInfo.CurrentCulture;
        }

        public string Translate(string key)
        {
            if (key == null)
                return null;

            // Example: the key "ok" is looked up as "OK".
            var result = _resourceManager.Value.GetString(key.ToUpper(), LanguageHelper.CurrentCulture());
            if (string.IsNullOrEmpty(result))
                result = key;

            return result;
        }
    }
}
