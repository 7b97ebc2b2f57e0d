/*
 * Supplies four DataTemplate factories for a watchlist's price-change and total-quantity columns,
 * one header template and one cell template for each column. Headers take a static color resource
 * and text from Translate, while cells bind their background and labels by property name to
 * whatever item becomes their binding context.
 */
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using Prism.Events;
using Syncfusion.SfListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    public partial class WatchlistPage : ContentPage
    {
        DataTemplate CreateChangeHeaderTemplate()
        {
            // The lambda runs each time the template is instantiated, so every header gets a fresh
            // layout and fresh labels instead of sharing one view.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    BackgroundColor = (Color)FindStaticResource("ColorWatchlistHeader1"),
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Two stacked centered labels, keyed Change1 and ChangePct1, line up with the two
                // lines of each change cell.
                layout.Children.Add(new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = Translate("Change1")
                });
                layout.Children.Add(new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = Translate("ChangePct1")
                });
                return layout;
            });
        }

        DataTemplate CreateChangeCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Padding = new Thickness(4, 0, 4, 0),
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.Center
                };
                // Bindings use string paths, so a renamed or missing item property leaves the
                // value unset at runtime instead of failing at build time.
                layout.SetBinding(VisualElement.BackgroundColorProperty, "ChangeColorBg");

                // The absolute change goes on top and the percentage change below it, and both
                // take their text directly from the item.
                var changeLabel = new Label();
                changeLabel.SetBinding(Label.TextProperty, "ChangePrice");
                layout.Children.Add(changeLabel);

                var changePctLabel = new Label();
                changePctLabel.SetBinding(Label.TextProperty, "ChangePricePct");
                layout.Children.Add(changePctLabel);

                return layout;
            });
        }

        DataTemplate CreateTotalQtyHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                // Unlike the change header, a single label fills this header because the column
                // shows only one value.
                return new Label
                {
                    BackgroundColor = (Color)FindStaticResource("ColorWatchlistHeader1"),
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = Translate("TotalQty")
                };
            });
        }

        DataTemplate CreateTotalQtyCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Padding = new Thickness(4, 0, 4, 0),
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Uses ColorTotalQttyBg, which is separate from the change cell's ChangeColorBg,
                // so the two columns can be colored independently.
                layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorTotalQttyBg");

                var totalQtyLabel = new Label();
                totalQtyLabel.SetBinding(Label.TextProperty, "TotalQttyValueStr");
                layout.Children.Add(totalQtyLabel);

                return layout;
            });
        }
    }
}
