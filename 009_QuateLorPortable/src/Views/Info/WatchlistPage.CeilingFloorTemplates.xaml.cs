/*
 * Builds the ceiling and floor column parts of the watchlist in code. header_product adds a header
 * strip with two translated titles to stack_header, and SetRowTemplateHeader stores a row template
 * whose labels bind to each item's ceiling and floor strings.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.Info
{
    public partial class WatchlistPage : ContentPage
    {
        private void header_product()
        {
            // The background colour is read from the resources once, here, so a later change to
            // that resource does not reach this strip.
            stack_header.Children.Add(new StackLayout
            {
                BackgroundColor = (Color)Application.Current.Resources["ColorWatchlistHeader1"],
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                   new Label{
                       // Calling ProvideValue directly lets the XAML translation extension supply
                       // the title text from code.
                       Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Ceil" }).ProvideValue(null),
                       HorizontalTextAlignment =  TextAlignment.Center
                   },

                   new Label{
                       Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Floor" }).ProvideValue(null),
                       HorizontalTextAlignment =  TextAlignment.Center
                   }
                }
            });
        }
        private void SetRowTemplateHeader()
        {
            // The lambda runs once per realized row, so each row gets its own labels; a view can
            // only have one parent.
            this.RowTemplateHeader = new DataTemplate(() =>
            {
                var ceilLabel = new Label
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                ceilLabel.SetBinding(Label.TextProperty, "CeilingValueStr");
                // A dynamic resource keeps the colour linked to the resource, so replacing it at
                // runtime recolours existing rows.
                ceilLabel.SetDynamicResource(Label.TextColorProperty, "ColorCeilPrice");

                var floorLabel = new Label
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                floorLabel.SetBinding(Label.TextProperty, "FloorPriceValueStr");
                floorLabel.SetDynamicResource(Label.TextColorProperty, "ColorFloorPrice");

                var view = new StackLayout
                {
                    Padding = new Thickness(4, 0, 4, 0),
                    BackgroundColor = Color.Black,
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.Center,
                    Children =
                 {
                       ceilLabel,
                       floorLabel,
                 }
                };
                return view;
            });
        }
    }
}
