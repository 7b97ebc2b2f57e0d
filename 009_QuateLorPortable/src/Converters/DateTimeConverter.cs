using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Shows an order time sent as text; parameter "1" puts the date and the time on two lines
    /// ("20/05/2024" then "09:15:00"), otherwise one line. Text that is not a date is shown as it
    /// is.
    /// </summary>
    public class DateTimeConverter : IValueConverter
    {
        private readonly StringToDateTime _dateConverter = new StringToDateTime();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = (string)_dateConverter.Convert(value, targetType, null, culture);
            return parameter?.ToString() == "1" ? text.Replace(" ", "\n") : text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
