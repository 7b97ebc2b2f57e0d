using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// The opposite of a flag: true for false, and for a missing value (null or empty text), so a
    /// view can show when another thing is absent.
    /// </summary>
    public class InvertedBoolConverter : IValueConverter
    {
        public static InvertedBoolConverter Instance { get; } = new InvertedBoolConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case null:
                    return true;
                case bool flag:
                    return !flag;
                case string text:
                    return string.IsNullOrEmpty(text);
                default:
                    return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool flag ? !flag : (object)false;
        }
    }
}
