using System;
using System.Globalization;
using static QuateLor.Portable.Configurations.AppConstants;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Background of a bid/ask price cell of the watchlist: the flash colour while the packed
    /// column's marker (the field the parameter names) is "0", just after the value changed, and
    /// the watchlist background otherwise.
    /// </summary>
    public class ColorBgWLtConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return WatchListConverter.Field(value, parameter) == "0" ? ColorConstants.ColorWatchlistBgChange : ColorConstants.ColorWatchlistBg;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
