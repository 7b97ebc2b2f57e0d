/*
 * Turns a language Id into a CultureInfo through AppSettings.LanguageList. The Id comes from the
 * stored "Language" property (defaulting to AppSettings.LanguageVI.Id) or is parsed from a string.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using Prism.Ioc;

namespace QuateLor.Portable.Helpers
{
    public class LanguageHelper
    {
        public static CultureInfo CurrentCulture()
        {
            var app = Application.Current as App;
            // With no App instance there is no container to read the setting from, so vi-VN is
            // used.
            if (app == null) //workaround
                return new CultureInfo("vi-VN");

            var _propertyService = app.Container.Resolve<IPropertyService>();
            var languageId = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
            var languageCulture = AppSettings.LanguageList.First(l => l.Id == languageId);

            return new CultureInfo(languageCulture.CultureName);
        }

        public static CultureInfo CurrentCulture(string id)
        {
            var languageId = Convert.ToInt16(id);
            // First throws when no entry has this Id.
            var languageCulture = AppSettings.LanguageList.First(l => l.Id == languageId);

            return new CultureInfo(languageCulture.CultureName);
        }
    }
}
