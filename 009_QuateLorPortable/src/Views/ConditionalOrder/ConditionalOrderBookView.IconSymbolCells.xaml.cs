/*
 * Builds two cell templates for the conditional order book's data grid: a tappable cancel icon and
 * a symbol label. Each DataTemplate runs its factory once per cell and creates a new white
 * StackLayout with a 1-unit margin, whose children bind to that cell's row item. The cancel cell
 * sends taps to a command reached through the grid's binding context and passes the row item
 * along.
 */
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Essentials;
using Xamarin.Forms;
using Syncfusion.SfDataGrid.XForms.Renderers;
using QuateLor.Portable.Controls;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Syncfusion.DataSource;
using Syncfusion.DataSource.Extensions;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.DataSource.Types;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    public partial class ConditionalOrderBookView : ContentView
    {
        private DataTemplate CreateCancelIconTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    StyleId = "Layout",
                    Margin = new Thickness(1),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var tap = new TapGestureRecognizer();
                // The path starts at DataGrid rather than at the cell, because the cell's
                // BindingContext is the row item; the grid's context holds StoplossOrderHistoryVM.
                tap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.StoplossOrderHistoryVM.NavigationCancelCommand", source: DataGrid));
                // The "." binding passes the whole row item as the parameter, so the command knows
                // which order was tapped.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                // Putting the recognizer on the layout rather than the icon makes the whole cell
                // tappable.
                layout.GestureRecognizers.Add(tap);

                var icon = new SvgCachedImage
                {
                    HeightRequest = 20,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 20
                };
                // SvgCachedImage uses the SourceProperty it inherits from CachedImage, so the
                // row's IconSelection value picks the image.
                icon.SetBinding(CachedImage.SourceProperty, new Binding("IconSelection"));
                layout.Children.Add(icon);

                return layout;
            });
        }

        private DataTemplate CreateSymbolTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Margin = new Thickness(1),
                    Padding = new Thickness(2, 1, 2, 1),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var label = new Label
                {
                    StyleId = "Data",
                    FontFamily = (string)FindStaticResource("FontFamilyRegular"),
                    FontSize = (double)FindStaticResource("FontSizeCategory"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                label.SetBinding(Label.TextProperty, new Binding("Symbol"));
                // Binding the text color to the row's Color lets each row tint its symbol on its
                // own.
                label.SetBinding(Label.TextColorProperty, new Binding("Color"));
                layout.Children.Add(label);

                return layout;
            });
        }
    }
}
