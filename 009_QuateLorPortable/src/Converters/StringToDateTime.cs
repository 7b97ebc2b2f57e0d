using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Shows a date sent as text ("2024-05-20T09:15:00", "20/05/2024 09:15:00"...) as
    /// "20/05/2024 09:15:00", or "20/05/2024" when it carries no time. Text that is not a date is
    /// shown as it is.
    /// </summary>
    public class StringToDateTime : IValueConverter
    {
        private static readonly string[] Formats =
        {
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd",
            "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy", "dd-MM-yyyy"
        };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime date;
            if (value is DateTime dateTime)
            {
                date = dateTime;
            }
            else if (value == null || !DateTime.TryParseExact(value.ToString().Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return value?.ToString() ?? "";
            }
            return date.TimeOfDay == TimeSpan.Zero
                ? date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)
                : date.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
