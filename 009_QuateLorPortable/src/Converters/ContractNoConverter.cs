using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Shows a margin contract number trimmed, or "-" when the line has none.
    /// </summary>
    public class ContractNoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var contractNo = value?.ToString().Trim();
            return string.IsNullOrEmpty(contractNo) ? "-" : contractNo;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
