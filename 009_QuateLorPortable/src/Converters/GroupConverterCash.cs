using System;
using System.Globalization;
using QuateLor.Portable.Resources;
using Xamarin.Forms;

namespace QuateLor.Portable.Converters
{
    /// <summary>
    /// Caption of a statement group (key groupConverterCash): 1 the opening balance, 2 the
    /// movements, 3 the closing balance. Takes the group number or the line that carries it (its
    /// Group property).
    /// </summary>
    public class GroupConverterCash : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var group = value;
            if (value != null && !(value is int) && !(value is string))
            {
                group = value.GetType().GetProperty("Group")?.GetValue(value) ?? value;
            }
            switch (group?.ToString())
            {
                case "1":
                    return AppResources._1111163;
                case "2":
                    return AppResources.DETAIL;
                case "3":
                    return AppResources._1111164;
                default:
                    return group?.ToString() ?? "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
