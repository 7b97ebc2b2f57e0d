using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Writes a beneficiary name the way banks take it: without Vietnamese accents and in upper
    /// case ("Nguyễn Văn Đức" gives "NGUYEN VAN DUC"), both when shown and when typed.
    /// </summary>
    public class StringToSignConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return WithoutAccents(value?.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return WithoutAccents(value?.ToString());
        }

        private static string WithoutAccents(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text ?? "";
            }
            var decomposed = text.Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormD);
            var plain = new string(decomposed.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());
            return plain.Normalize(NormalizationForm.FormC).ToUpperInvariant();
        }
    }
}
