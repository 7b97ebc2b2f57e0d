using System;
using System.Globalization;
using QuateLor.Portable.Configurations;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Shows an amount (number or numeric text) with thousands separators: 1234567 gives
    /// "1,234,567". The parameter is the number of decimals (none by default); with decimals a
    /// whole number still drops ".00", so "2" gives "1,234.50" but "1,234". Text that is not a
    /// number is shown as it is.
    /// </summary>
    public class StringToMoneyConvert : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return "";
            }
            if (!TryGetNumber(value, out var number))
            {
                return value.ToString();
            }
            int.TryParse(parameter?.ToString(), out var decimals);
            var text = number.ToString("N" + Math.Max(0, decimals), AppSettings.EnglishCultureInfo);
            return decimals > 0 ? text.Replace("." + new string('0', decimals), "") : text;
        }

        /// <summary>
        /// The text without separators, so an edited amount goes back as plain digits.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString().Replace(",", "").Trim();
        }

        private static bool TryGetNumber(object value, out double number)
        {
            switch (value)
            {
                case double d:
                    number = d;
                    return true;
                case float f:
                    number = f;
                    return true;
                case decimal m:
                    number = (double)m;
                    return true;
                case int i:
                    number = i;
                    return true;
                case long l:
                    number = l;
                    return true;
            }
            var styles = NumberStyles.Float | NumberStyles.AllowThousands;
            return double.TryParse(value.ToString().Trim(), styles, AppSettings.EnglishCultureInfo, out number);
        }
    }
}
