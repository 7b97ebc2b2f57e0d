using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// A grid column width for iOS: the column's own width when it has one, otherwise the share of
    /// the screen width the parameter gives (e.g. "0.2" for a fifth).
    /// </summary>
    public class IosWidthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var width) && width > 0)
            {
                return width;
            }
            double.TryParse(parameter?.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var share);
            var screenWidth = Application.Current?.MainPage?.Width ?? 0;
            return screenWidth > 0 && share > 0 ? screenWidth * share : -1d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
