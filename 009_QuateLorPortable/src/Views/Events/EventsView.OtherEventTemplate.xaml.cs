/*
 * Builds, in code, one tappable row for a list of items, bound to each item's StockCode and Title.
 * A four-column grid puts the code, a thin vertical rule, the title and a next arrow in a 70-unit
 * top row, with a thin horizontal rule across the whole second row. Tapping anywhere on the grid
 * runs NewsSelectItemList, taken from ltvOtherEvent's BindingContext, and passes the row's own
 * item to it. The grid is returned as an object.
 */
using FFImageLoading.Svg.Forms;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Events
{
    public partial class EventsView : ContentView
    {
        private object CreateOtherEventItem()
        {
            var grid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = new Thickness(10, 0, 10, 0),
                Margin = new Thickness(0)
            };

            var tapGesture = new TapGestureRecognizer();
            // The command path is resolved against ltvOtherEvent rather than the row, because the
            // row's own BindingContext is the item, which is not where NewsSelectItemList is
            // looked up.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ltvOtherEvent));
            // The "." path binds the parameter to the whole item in the row's BindingContext.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            grid.GestureRecognizers.Add(tapGesture);

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
            // This narrow fixed column holds only the vertical separator.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5) });
            // This star column takes whatever width is left after the fixed 80, 0.5 and 10
            // columns, so only the title grows or shrinks with the row width.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70) });
            // A second row with default height holds only the horizontal separator.
            grid.RowDefinitions.Add(new RowDefinition());

            var stockCodeLabel = new Label
            {
                FontSize = 15,
                FontFamily = (string)Application.Current.Resources["FontHelvBold"],
                TextColor = Color.FromHex("#044FA2"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(stockCodeLabel, 0);
            Grid.SetRow(stockCodeLabel, 0);
            stockCodeLabel.SetBinding(Label.TextProperty, "StockCode");
            grid.Children.Add(stockCodeLabel);

            var columnSeparator = new Label
            {
                Margin = new Thickness(0, 10, 0, 10),
                WidthRequest = 0.5,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Silver
            };
            Grid.SetColumn(columnSeparator, 1);
            Grid.SetRow(columnSeparator, 0);
            grid.Children.Add(columnSeparator);

            // Long titles are cut at three lines, with an ellipsis at the end of the last one.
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
            Grid.SetColumn(titleLabel, 2);
            Grid.SetRow(titleLabel, 0);
            titleLabel.SetBinding(Label.TextProperty, "Title");
            grid.Children.Add(titleLabel);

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

            var rowSeparator = new Label
            {
                HeightRequest = 0.5,
                BackgroundColor = Color.Silver,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 0, 0)
            };
            Grid.SetRow(rowSeparator, 1);
            // Spanning all four columns makes the bottom rule run the full width of the row.
            Grid.SetColumnSpan(rowSeparator, 4);
            grid.Children.Add(rowSeparator);

            return grid;
        }
    }
}
