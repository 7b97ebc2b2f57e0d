/*
 * Builds, in code, the row template for the delisting calendar list. Each item becomes a two-row
 * grid: a centered stock code, a thin silver divider, a title cut off after three lines, a
 * next-arrow icon, and a bottom separator across the full width. Tapping a row runs a command
 * taken from the list's binding context and passes it the tapped item. Resource lookups go through
 * FindResourceValue, which checks this view's resources before the application's.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Events
{
    public partial class EventsView : ContentView
    {
        private DataTemplate CreateDelistingCalendarItemTemplate()
        {
            // The factory lambda runs each time a cell is created, so every row gets its own grid
            // and tap recognizer rather than sharing instances.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Padding = new Thickness(10, 0, 10, 0),
                    Margin = new Thickness(0)
                };

                var tapGesture = new TapGestureRecognizer();
                // Inside a cell the BindingContext is the row item, so the command is reached
                // through ltvDelistingCalendar's BindingContext instead. That field is read when
                // the lambda runs, so it must be assigned before any cell is created.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ltvDelistingCalendar));
                // The "." path binds the whole row item, so the command receives the tapped item
                // itself as its parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                grid.GestureRecognizers.Add(tapGesture);

                // Column widths are fixed: 80 for the code, 0.5 for the divider and 10 for the
                // icon. The single star column gives the title all the remaining width, so its
                // weight of 4 has no effect on its own.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70) });
                grid.RowDefinitions.Add(new RowDefinition());

                // FindResourceValue returns null for a missing key, and "as string" turns any
                // non-string value into null too. Either way the label falls back to the default
                // font.
                var stockCodeLabel = new Label
                {
                    FontSize = 15,
                    FontFamily = FindResourceValue("FontHelvBold") as string,
                    TextColor = Color.FromHex("#044FA2"),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                stockCodeLabel.SetBinding(Label.TextProperty, new Binding("StockCode"));
                Grid.SetColumn(stockCodeLabel, 0);
                Grid.SetRow(stockCodeLabel, 0);
                grid.Children.Add(stockCodeLabel);

                // The margins leave a 10-unit gap above and below, so the divider covers 50 of the
                // row's 70 units.
                var verticalDivider = new Label
                {
                    Margin = new Thickness(0, 10, 0, 10),
                    WidthRequest = 0.5,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Silver
                };
                Grid.SetColumn(verticalDivider, 1);
                Grid.SetRow(verticalDivider, 0);
                grid.Children.Add(verticalDivider);

                var titleLabel = new Label
                {
                    MaxLines = 3,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Start,
                    Margin = new Thickness(20, 0, 10, 0)
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                Grid.SetColumn(titleLabel, 2);
                Grid.SetRow(titleLabel, 0);
                grid.Children.Add(titleLabel);

                // The converter returns object, which is why the cast is needed. The SVG is loaded
                // from an embedded resource.
                var nextIcon = new SvgCachedImage
                {
                    WidthRequest = 8,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
                };
                Grid.SetColumn(nextIcon, 3);
                Grid.SetRow(nextIcon, 0);
                grid.Children.Add(nextIcon);

                var bottomSeparator = new Label
                {
                    HeightRequest = 0.5,
                    BackgroundColor = Color.Silver,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Margin = new Thickness(0, 0, 0, 0)
                };
                Grid.SetRow(bottomSeparator, 1);
                // The column defaults to 0, and a span of 4 stretches the separator across every
                // column.
                Grid.SetColumnSpan(bottomSeparator, 4);
                grid.Children.Add(bottomSeparator);

                return grid;
            });
        }

        /// <summary>
        /// A key in the view's own Resources overrides the application-level one.
        /// </summary>
        private object FindResourceValue(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue;
            }

            return null;
        }
    }
}
