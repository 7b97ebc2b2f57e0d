using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// The text field (the parameter's position) of a watchlist packed column, left blank when
    /// every line of it is zero or empty, so a stock without trades shows no "0".
    /// </summary>
    public class VisibleLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = WatchListConverter.Field(value, parameter);
            var allZero = text.Split('\n').All(line =>
            {
                var number = line.Trim().TrimEnd('%');
                return number.Length == 0 || (double.TryParse(number, NumberStyles.Any, CultureInfo.InvariantCulture, out var d) && d == 0);
            });
            return allZero ? "" : text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
