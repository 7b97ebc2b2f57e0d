/*
 * Builds the header template for the contract-number column: a static factory returns a
 * DataTemplate whose delegate creates a translated, styled title label wrapped in a StackLayout
 * that fills its cell.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using Prism.Navigation;
using Syncfusion.SfGridConverter.XForms;
using Syncfusion.XlsIO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin
{
    public partial class PayView : ContentView
    {
        private static DataTemplate CreateContractNumberTitleTemplate()
        {
            // The lambda runs each time the template is instantiated, so each header gets its own
            // label and layout and reads the application resources at that moment rather than when
            // the template is created.
            return new DataTemplate(() =>
            {
                // The explicit casts throw if the font or color resource holds a value of another
                // type.
                var title = new Label
                {
                    StyleId = "Title",
                    FontFamily = (string)Application.Current.Resources["FontFamilyRegular"],
                    FontSize = 15,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    Text = (string)((IMarkupExtension)new TranslateExtension { Text = "CONTRACTNUMBER" }).ProvideValue(null),
                    TextColor = (Color)Application.Current.Resources["ColorFENNEVOBlue"],
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };

                var titleLayout = new StackLayout
                {
                    StyleId = "TitleLayout",
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                titleLayout.Children.Add(title);

                return titleLayout;
            });
        }
    }
}
