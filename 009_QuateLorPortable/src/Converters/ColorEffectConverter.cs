using System;
using System.Globalization;
using static QuateLor.Portable.Configurations.AppConstants;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Colour of a price from its one-letter move code: "c" ceiling, "u" up, "r" unchanged, "d"
    /// down, "f" floor; anything else shows as unchanged.
    /// </summary>
    public class ColorEffectConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value?.ToString())
            {
                case "c":
                    return ColorConstants.ColorCeilPrice;
                case "u":
                    return ColorConstants.ColorPriceUp;
                case "d":
                    return ColorConstants.ColorPriceDown;
                case "f":
                    return ColorConstants.ColorFloorPrice;
                default:
                    return ColorConstants.ColorPriceUnchanged;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
