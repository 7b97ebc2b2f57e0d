/*
 * Supplies the row template for PayView's list of pay choices: each row is a white stack holding
 * one 25×25 SVG icon, and tapping the row sends that row's item to the select command on the
 * binding context of Page.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Margin
{
    public partial class PayView : ContentView
    {
        private DataTemplate CreatePayItemTemplate()
        {
            // The factory runs each time the template is instantiated, so every row gets its own
            // layout, gesture and icon.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    StyleId = "Layout",
                    Margin = Device.Idiom == TargetIdiom.Tablet ? new Thickness(3) : new Thickness(1),
                    Padding = new Thickness(10, 0, 10, 0),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var tapGesture = new TapGestureRecognizer();
                // The source is Page rather than the row, because the row's own BindingContext is
                // the item.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.Pay.SelectItemCommand", source: Page));
                // Binding the parameter to the layout's BindingContext hands the command the
                // tapped row's item.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: layout));
                layout.GestureRecognizers.Add(tapGesture);

                var choiceIcon = new SvgCachedImage
                {
                    HeightRequest = 25,
                    WidthRequest = 25,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // SourceProperty is declared on CachedImage, the base of SvgCachedImage; the path
                // resolves against the row's item.
                choiceIcon.SetBinding(CachedImage.SourceProperty, "IconChoicePay");
                layout.Children.Add(choiceIcon);

                return layout;
            });
        }
    }
}
