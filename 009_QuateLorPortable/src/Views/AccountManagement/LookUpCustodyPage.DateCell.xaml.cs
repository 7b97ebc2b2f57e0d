/*
 * Builds a cell template for a data grid column that shows a row's Date as centered text in a font
 * looked up by resource key. The text color is not fixed but is bound to the row's Status through
 * a converter resource.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using FFImageLoading.Svg.Forms;
using Newtonsoft.Json;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AccountManagement
{
    public partial class LookUpCustodyPage : ContentPage
    {
        private DataTemplate CreateStatusDateTemplate()
        {
            // The factory runs once per created cell, so each cell gets its own Label.
            return new DataTemplate(() =>
            {
                var dateLabel = new Label();
                dateLabel.SetBinding(Label.TextProperty, "Date");
                dateLabel.FontSize = 13;
                // Color follows Status and updates with it, passing parameter "1" to the
                // converter.
                dateLabel.SetBinding(Label.TextColorProperty, new Binding("Status",
                    converter: (IValueConverter)FindStaticResource("FeeHistoryConverter"),
                    converterParameter: "1"));
                dateLabel.VerticalTextAlignment = TextAlignment.Center;
                dateLabel.HorizontalTextAlignment = TextAlignment.Center;
                dateLabel.FontFamily = (string)FindStaticResource("FontLabelRegular");
                return dateLabel;
            });
        }
    }
}
