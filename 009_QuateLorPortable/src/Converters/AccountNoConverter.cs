using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Keeps a bank account number to its letters and digits, in upper case, both when shown and
    /// when typed, so spaces, dots and dashes never reach a transfer.
    /// </summary>
    public class AccountNoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Clean(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Clean(value);
        }

        private static string Clean(object value)
        {
            return new string((value?.ToString() ?? "").Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }
    }
}
