/*
 * Builds three DataTemplates for the watchlist page's list: a two-line cell showing highest and
 * lowest prices, a header label for the average column, and a cell showing the average. The cell
 * templates take their text and colors from bindings on each row's item, while the header sets its
 * color and text directly when the template is instantiated.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    public partial class WatchlistPage : ContentPage
    {
        private DataTemplate CreateHighestLowestCellTemplate()
        {
            // The factory lambda runs for every cell created, so each row gets its own layout and
            // labels rather than sharing instances.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Padding = new Thickness(4, 0, 4, 0),
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.Center
                };
                // Binding paths resolve against the BindingContext of each created cell, so every
                // row can color its background independently.
                layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorHighestBg");

                var highestLabel = new Label();
                highestLabel.SetBinding(Label.TextProperty, "HighestPriceValueStr");
                highestLabel.SetBinding(Label.TextColorProperty, "ColorHighest");
                layout.Children.Add(highestLabel);

                var lowestLabel = new Label();
                lowestLabel.SetBinding(Label.TextProperty, "LowestPriceValueStr");
                lowestLabel.SetBinding(Label.TextColorProperty, "ColorLowest");
                layout.Children.Add(lowestLabel);

                return layout;
            });
        }

        private DataTemplate CreateAverageHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var headerLabel = new Label();

                object headerColor;
                // Page resources win; application resources are the fallback, and the cast below
                // throws if the found value is not a Color.
                if (Resources == null || !Resources.TryGetValue("ColorWatchlistHeader", out headerColor))
                {
                    headerColor = Application.Current.Resources["ColorWatchlistHeader"];
                }
                headerLabel.BackgroundColor = (Color)headerColor;

                headerLabel.HorizontalTextAlignment = TextAlignment.Center;
                // The header text comes from TranslateExtension with key "Average", called through
                // IMarkupExtension.ProvideValue with no service provider.
                headerLabel.Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Average" }).ProvideValue(null);

                return headerLabel;
            });
        }

        private DataTemplate CreateAverageCellTemplate()
        {
            return new DataTemplate(() =>
            {
                // FillAndExpand, unlike Center in the highest/lowest cell, lets the bound
                // background cover the available vertical space.
                var layout = new StackLayout
                {
                    Padding = new Thickness(4, 0, 4, 0),
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorAverageBg");

                var averageLabel = new Label();
                averageLabel.SetBinding(Label.TextProperty, "AverageValueStr");
                layout.Children.Add(averageLabel);

                return layout;
            });
        }
    }
}
