/*
 * Builds, in code, the item template for a renew list. Each item is a padded white stack holding
 * one 25 by 25 SVG icon bound to IconChoiceRenew. A data trigger switches the background to a
 * light gray resource while IsExtend matches "False". A tap sends the item's own binding context
 * to the Renew.SelectItemCommand found on Page's binding context.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Rg.Plugins.Popup.Extensions;
using Prism.Navigation;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin
{
    public partial class RenewView : ContentView
    {
        private DataTemplate CreateRenewItemTemplate()
        {
            // The factory runs once for each rendered item, so every item gets its own layout,
            // trigger and tap recognizer.
            return new DataTemplate(() =>
            {
                // Tablets get a 3-unit margin on every side, other idioms 1.
                var layout = new StackLayout
                {
                    Margin = Device.Idiom == TargetIdiom.Tablet ? new Thickness(3) : new Thickness(1),
                    Padding = new Thickness(10, 0, 10, 0),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var collapsedTrigger = new DataTrigger(typeof(StackLayout))
                {
                    Binding = new Binding("IsExtend"),
                    Value = "False"
                };
                collapsedTrigger.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = Application.Current.Resources["ColorFENNEVOLightGray"]
                });
                layout.Triggers.Add(collapsedTrigger);

                var tap = new TapGestureRecognizer();
                // The item's own binding context is the item, so the command path is resolved
                // against Page instead.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.Renew.SelectItemCommand", source: Page));
                // Binding to the layout's BindingContext passes the tapped item itself as the
                // command parameter.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: layout));
                layout.GestureRecognizers.Add(tap);

                var icon = new SvgCachedImage
                {
                    HeightRequest = 25d,
                    WidthRequest = 25d,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // The source follows the item's IconChoiceRenew, so the icon updates when that
                // property changes.
                icon.SetBinding(CachedImage.SourceProperty, new Binding("IconChoiceRenew"));
                layout.Children.Add(icon);

                return layout;
            });
        }
    }
}
