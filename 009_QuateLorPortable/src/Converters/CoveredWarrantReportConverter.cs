using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Row background of a covered warrant from its moneyness: green tint in the money ("ITM"),
    /// red tint out of the money ("OTM"), white at the money or unknown.
    /// </summary>
    public class CoveredWarrantReportConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value?.ToString().Trim().ToUpperInvariant())
            {
                case "ITM":
                    return Color.FromHex("#EAF6E9");
                case "OTM":
                    return Color.FromHex("#FDECEC");
                default:
                    return Color.White;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
