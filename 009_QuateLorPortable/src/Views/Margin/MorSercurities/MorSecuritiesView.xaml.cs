/*
 * Turns the mortgage button off and on around edits to the quantity entry, and builds the item
 * template for a selectable list. Focusing the entry disables the button. Losing focus enables it
 * again and, on Android only, asks a dependency service to close the keyboard. The template gives
 * each item a white stack layout whose tap runs SelectCommand from Page's binding context, and
 * shows a 25×25 SVG icon bound to the item.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using QuateLor.Portable.DependencyServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.MorSercurities
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MorSecuritiesView : ContentView
    {
        private void CustemEntryQuantity_Focused(object sender, FocusEventArgs e)
        {
            // The quantity is taken when the entry loses focus, so nothing is sent before that.
            MortgageButton.IsEnabled = false;
        }

        private void CustemEntryQuantity_Unfocused(object sender, FocusEventArgs e)
        {
            // This pairs with the disable on focus, so the button is blocked only while the entry
            // holds focus.
            MortgageButton.IsEnabled = true;
            // Only Android gets the explicit keyboard dismissal call.
            if (Device.RuntimePlatform == Device.Android)
            {
                DependencyService.Get<IKeyboardDismissalService>().DismissKeyboard();
            }
        }

        private DataTemplate CreateSelectTemplate()
        {
            // The factory runs once per item, so each row gets its own layout, tap recognizer and
            // icon.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    StyleId = "Layout",
                    Margin = new Thickness(1, 0, 1, 1),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var tap = new TapGestureRecognizer();
                // The command is read from Page's binding context, not from the item, so every row
                // shares one command.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectCommand", source: Page));
                // The parameter is the layout's BindingContext, which is the row's item, so the
                // command knows which item was tapped.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: layout));
                layout.GestureRecognizers.Add(tap);

                var iconMargin = new OnPlatform<Thickness>();
                // iOS and Android both get the same 10-unit left margin.
                iconMargin.Platforms.Add(new On { Platform = new[] { Device.iOS }, Value = new Thickness(10, 0, 0, 0) });
                iconMargin.Platforms.Add(new On { Platform = new[] { Device.Android }, Value = new Thickness(10, 0, 0, 0) });

                var icon = new SvgCachedImage
                {
                    HeightRequest = 25,
                    WidthRequest = 25,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Margin = iconMargin
                };
                // The icon's source follows the item's IconChoiceMor value.
                icon.SetBinding(CachedImage.SourceProperty, new Binding("IconChoiceMor", BindingMode.TwoWay));

                layout.Children.Add(icon);
                return layout;
            });
        }
    }
}
