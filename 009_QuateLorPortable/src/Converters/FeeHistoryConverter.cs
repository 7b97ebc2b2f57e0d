using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Styles a custody-fee line. Parameter "1": text colour from the fee's Status, red while
    /// owed ("0") and black once paid. Parameter "2": font from the line's kind (LOAICK1), bold
    /// for a month's "TOTAL" line.
    /// </summary>
    public class FeeHistoryConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString();
            if (parameter?.ToString() == "2")
            {
                return text == "TOTAL" ? FontAttributes.Bold : FontAttributes.None;
            }
            return text == "0" ? Color.FromHex("#C2161C") : Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
