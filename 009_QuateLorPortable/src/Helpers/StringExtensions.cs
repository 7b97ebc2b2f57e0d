using System;
using QuateLor.Portable.Core;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// Extension forms of the string conversions the models and pages use: numbers, colours,
    /// enum values and translations.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// "1,234.5" gives 1234.5; null, blank or unparsable text gives 0.
        /// </summary>
        public static double ConvertToDouble(this string numberString)
        {
            return NumberHelpers.ConvertToDouble(numberString);
        }

        /// <summary>
        /// An amount shown in billions, e.g. "2500000000" gives "2".
        /// </summary>
        public static string ConvertStringToCollapseString(this string number, IPropertyService propertyService)
        {
            return NumberHelpers.ConvertStringToCollapseString(number, propertyService);
        }

        /// <summary>
        /// A colour from "#RRGGBB" (or "#AARRGGBB") text; empty text gives the default colour.
        /// </summary>
        public static Color ToColor(this string hex)
        {
            return string.IsNullOrWhiteSpace(hex) ? Color.Default : Color.FromHex(hex.Trim());
        }

        /// <summary>
        /// The enum value named (or numbered) by the text, ignoring case; default(T) when none
        /// matches.
        /// </summary>
        public static T ToEnum<T>(this string value) where T : struct, Enum
        {
            return Enum.TryParse(value?.Trim(), true, out T result) ? result : default;
        }

        /// <summary>
        /// The resource text for the key in the app's current language, or the key itself.
        /// </summary>
        public static string Translate(this string key)
        {
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }
    }
}
