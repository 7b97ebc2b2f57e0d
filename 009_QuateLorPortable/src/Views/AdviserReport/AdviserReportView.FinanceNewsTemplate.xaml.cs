/*
 * Builds the row template for a list of finance news items and a helper that looks up styling
 * resources. Each row is a vertical stack holding a grid: the bound title and publication date sit
 * in the middle column, a right-pointing SVG icon sits in the narrow right column, and a thin
 * separator spans the bottom row. Tapping a row sends the item to a command found on the binding
 * context of ltvFinanceNew. The font and colour come from FindStaticResource, which checks the
 * view's resources before the application's.
 */
using Xamarin.Forms;
using Prism.Ioc;
using Prism.Services;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using QuateLor.Portable.Controls;
using System.Runtime.CompilerServices;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using QuateLor.Portable.Views.AdviserReport;

namespace QuateLor.Portable.Views.AdviserReport
{
    public partial class AdviserReportView : ContentView
    {
        private DataTemplate CreateNewsItemTemplate()
        {
            // The factory lambda runs for each cell created, so every row gets its own controls,
            // and the "Title" and "DatePub" bindings resolve against that row's item.
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(10, 6, 10, 0),
                    Spacing = 0
                };

                var tapGesture = new TapGestureRecognizer();
                // The command is read from ltvFinanceNew's BindingContext because the row's own
                // context is the news item; the "." path passes that whole item as the parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ltvFinanceNew));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                itemLayout.GestureRecognizers.Add(tapGesture);

                var grid = new Grid
                {
                    ColumnSpacing = 0,
                    Margin = new Thickness(0)
                };
                // Column widths are 0, star (the default, taking the remaining space) and 8 units
                // for the icon; the second row is 0.5 high and holds the separator line.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
                grid.ColumnDefinitions.Add(new ColumnDefinition());
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8) });
                grid.RowDefinitions.Add(new RowDefinition());
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5) });

                var textLayout = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Margin = new Thickness(8, 0, 8, 0)
                };
                Grid.SetColumn(textLayout, 1);
                Grid.SetRow(textLayout, 0);

                var titleLabel = new Label
                {
                    MaxLines = 3,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                textLayout.Children.Add(titleLabel);

                // If the font key is missing, the string cast passes the null result through
                // unchanged.
                var dateLabel = new Label
                {
                    FontSize = 12,
                    FontFamily = (string)FindStaticResource("SfFontFamilyLight"),
                    TextColor = Color.FromRgb(4, 79, 162),
                    VerticalOptions = LayoutOptions.EndAndExpand
                };
                dateLabel.SetBinding(Label.TextProperty, "DatePub");
                textLayout.Children.Add(dateLabel);

                grid.Children.Add(textLayout);

                var nextIcon = new SvgCachedImage
                {
                    WidthRequest = 8,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Source = (Xamarin.Forms.ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
                };
                Grid.SetColumn(nextIcon, 2);
                Grid.SetRow(nextIcon, 0);
                grid.Children.Add(nextIcon);

                // "ColorFENNEVOLightGray" must exist in one of those dictionaries, because a null
                // result cannot be unboxed to Color.
                var separator = new BoxView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = (Color)FindStaticResource("ColorFENNEVOLightGray")
                };
                Grid.SetRow(separator, 1);
                // Spanning all three columns draws the line across the full row width, including
                // the zero-width column.
                Grid.SetColumnSpan(separator, 3);
                grid.Children.Add(separator);

                itemLayout.Children.Add(grid);

                return new ViewCell { View = itemLayout };
            });
        }

        /// <summary>
        /// Checks the view's own Resources first, then the application's, so a key in the view
        /// overrides the application's; returns null when neither has the key or
        /// Application.Current is null.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
