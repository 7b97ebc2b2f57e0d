using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Reads one field of a watchlist row's packed column text ("value_colour_marker...", fields
    /// split by "_"); the parameter is the field's position. A colour target gets the field as a
    /// colour, any other target the text.
    /// </summary>
    public class WatchListConverter : IValueConverter
    {
        /// <summary>
        /// Field number index of the packed text, or "" when it has fewer fields.
        /// </summary>
        public static string Field(object packed, object index)
        {
            var fields = (packed?.ToString() ?? "").Split('_');
            int.TryParse(index?.ToString(), out var position);
            return position >= 0 && position < fields.Length ? fields[position] : "";
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var field = Field(value, parameter);
            if (targetType == typeof(Color))
            {
                return string.IsNullOrEmpty(field) ? Color.Default : Color.FromHex(field);
            }
            return field;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
