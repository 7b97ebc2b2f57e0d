/*
 * Builds three list templates in code for the watchlist's buy columns: a header label showing the
 * translated "BUY2", and two cells that stack a price over a quantity for the second and third buy
 * levels. Each template's lambda runs once for every view it creates, so the resource lookups and
 * bindings are repeated for each cell.
 */
using System;
using QuateLor.Portable.Helpers;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info
{
    public partial class WatchlistPage : ContentPage
    {
        #region Datatemplates
        /// <summary>
        /// Reads colour and font from application resources each time a header is created, so a
        /// missing key throws then rather than when the page is built.
        /// </summary>
        DataTemplate _groupHeaderTemplate = new DataTemplate(() =>
        {
            return new Label {
                BackgroundColor = (Color)Application.Current.Resources["ColorWatchlistHeader"],
                FontFamily = (string)Application.Current.Resources["FontFamilyRegular"],
                FontSize = Double.Parse("12"),
                HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                MaxLines = 1,
                Text = "BUY2".Translate(),
                TextColor = Color.White,
                VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center")
            };
        });


        /// <summary>
        /// Bindings are string paths on the row's binding context, so renaming a property leaves
        /// the cell empty without throwing.
        /// </summary>
        DataTemplate _messageWidgetTemplate =
        new DataTemplate(() =>
        {
            var priceLabel = new Label();
            priceLabel.SetBinding(Label.TextProperty, "BuyPrice2ValueStr");
            priceLabel.SetBinding(Label.TextColorProperty, "ColorBuy2");

            var qtyLabel = new Label();
            qtyLabel.SetBinding(Label.TextProperty, "BuyQty2ValueStr");
            qtyLabel.SetBinding(Label.TextColorProperty, "ColorBuy2");

            var layout = new StackLayout
            {
                Children =
                {
                    priceLabel,
                    qtyLabel
                },
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(4, 0, 4, 0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center
            };
            // The background binding tints the whole cell, including its 4-unit side padding.
            layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorBuyBg2");
            return layout;
        });

        /// <summary>
        /// Same layout as the level-2 cell but bound to the level-3 properties, and its labels also
        /// ask to fill vertically.
        /// </summary>
        DataTemplate _messageWidgetTemplate1 =
        new DataTemplate(() =>
        {
            var priceLabel = new Label { VerticalOptions = LayoutOptions.Fill };
            priceLabel.SetBinding(Label.TextProperty, "BuyPrice3ValueStr");
            priceLabel.SetBinding(Label.TextColorProperty, "ColorBuy3");

            var qtyLabel = new Label { VerticalOptions = LayoutOptions.Fill };
            qtyLabel.SetBinding(Label.TextProperty, "BuyQty3ValueStr");
            qtyLabel.SetBinding(Label.TextColorProperty, "ColorBuy3");

            var layout = new StackLayout
            {
                Children =
                {
                    priceLabel,
                    qtyLabel
                },
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(4, 0, 4, 0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center
            };
            layout.SetBinding(VisualElement.BackgroundColorProperty, "ColorBuyBg3");
            return layout;
        });
        #endregion
    }
}
