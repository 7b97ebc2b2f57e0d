/*
 * Builds Xamarin.Forms DataTemplates for the watchlist's open-price and high/low columns. Header
 * templates make views with a fixed header background and translated text, while the open cell
 * template binds its label and layout to properties of whatever item becomes the row's
 * BindingContext.
 */
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using FFImageLoading;
using FFImageLoading.Cache;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    public partial class WatchlistPage : ContentPage
    {
        private DataTemplate CreateOpenHeaderTemplate()
        {
            return new DataTemplate(() => new Label
            {
                BackgroundColor = (Color)FindStaticResource("ColorWatchlistHeader1"),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = Translate("Open1")
            });
        }

        private DataTemplate CreateOpenCellTemplate()
        {
            // The lambda runs once per instantiated cell, so each row gets its own label and
            // layout.
            return new DataTemplate(() =>
            {
                var openLabel = new Label();
                // Paths have no explicit source and resolve against the row's BindingContext; a
                // misspelled path fails silently and leaves default text and color.
                openLabel.SetBinding(Label.TextProperty, "OpenPriceValueStr");
                openLabel.SetBinding(Label.TextColorProperty, "ColorOpen");

                var layout = new StackLayout
                {
                    Padding = new Thickness(4, 0, 4, 0),
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // The background is bound on the padded, vertically expanding layout rather than
                // the label, so the color fills the whole cell.
                layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorOpenBg");
                layout.Children.Add(openLabel);
                return layout;
            });
        }

        private DataTemplate CreateHighLowHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    BackgroundColor = (Color)FindStaticResource("ColorWatchlistHeader1"),
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                // With zero spacing, the "Highest" label sits directly above "Lowest".
                layout.Children.Add(new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = Translate("Highest")
                });

                layout.Children.Add(new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = Translate("Lowest")
                });

                return layout;
            });
        }
    }
}
