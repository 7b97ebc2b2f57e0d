/*
 * Builds the data template for the conditional order book's price cells. Each cell is a padded
 * white stack holding one right-aligned, single-line label. The label's text is the bound
 * PriceConvert value passed through the StringToMoney converter, and its color comes from the
 * bound Color. Style values are looked up by key, first in the view's resources and then in the
 * application's.
 */
using Syncfusion.ListView.XForms;
using Syncfusion.ListView.XForms.Control;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.ConditionalOrder
{
	public partial class ConditionalOrderBookView : ContentView
    {
        private DataTemplate CreatePriceCellTemplate()
        {
            // The factory runs for each cell created, so every cell gets its own label and
            // container.
            return new DataTemplate(() =>
            {
                // FontSize needs its key to resolve to a double, because unboxing a missing (null)
                // value throws.
                var priceLabel = new Label
                {
                    FontFamily = (string)GetStaticResource("FontFamilyRegular"),
                    FontSize = (double)GetStaticResource("FontSizeSmall"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    MaxLines = 1,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // If StringToMoney is found nowhere, the cast yields null and the binding applies
                // no converter.
                priceLabel.SetBinding(Label.TextProperty, new Binding("PriceConvert", converter: (IValueConverter)GetStaticResource("StringToMoney")));
                priceLabel.SetBinding(Label.TextColorProperty, new Binding("Color"));

                var container = new StackLayout
                {
                    Margin = new Thickness(1),
                    Padding = new Thickness(2, 1, 2, 1),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                container.Children.Add(priceLabel);
                return container;
            });
        }

        private object GetStaticResource(string key)
        {
            // The view's own resources take precedence over application resources with the same
            // key, and null is returned when neither has it.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}
