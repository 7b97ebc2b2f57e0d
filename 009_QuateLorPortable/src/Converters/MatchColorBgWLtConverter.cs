using System;
using System.Globalization;
using static QuateLor.Portable.Configurations.AppConstants;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Background of a matched-trade cell of the watchlist (match price, change, volume, open,
    /// high/low, foreign): the flash colour while the packed column's marker (the field the
    /// parameter names) is "0", and the lighter match-area background otherwise.
    /// </summary>
    public class MatchColorBgWLtConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return WatchListConverter.Field(value, parameter) == "0" ? ColorConstants.ColorWatchlistBgChange : ColorConstants.ColorWatchlistBg1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
