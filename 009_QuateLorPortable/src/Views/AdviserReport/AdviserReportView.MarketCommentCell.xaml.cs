/*
 * Builds, in code, the list cell for one market-comment item: a tappable padded container holding
 * a grid with the title and publication date, a chevron SVG icon and a thin divider. Label
 * bindings read Title and DatePub from the item. A tap sends the item itself to a command taken
 * from the list's binding context. FindResourceValue supplies fonts and colours by key, looking in
 * this view's resources before the application's.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AdviserReport
{
    public partial class AdviserReportView : ContentView
    {
        private ViewCell CreateMarketCommentCell()
        {
            var tapGesture = new TapGestureRecognizer();
            // Each cell's BindingContext is its own item, so the command is reached through
            // ltvMarketComment's BindingContext instead.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NewsSelectItemList", source: ltvMarketComment));
            // "." binds the whole item, so the command receives the tapped item as its parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            // Long titles stop after three lines and end with an ellipsis.
            var titleLabel = new Label
            {
                MaxLines = 3,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));

            // EndAndExpand pushes the date to the bottom of the stack when the row is taller than
            // the title needs.
            var dateLabel = new Label
            {
                FontSize = 12,
                FontFamily = (string)FindResourceValue("SfFontFamilyLight"),
                TextColor = Color.FromHex("#044FA2"),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            dateLabel.SetBinding(Label.TextProperty, new Binding("DatePub"));

            var textStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(8, 0, 8, 0)
            };
            textStack.Children.Add(titleLabel);
            textStack.Children.Add(dateLabel);
            // Column 1 is the only star-sized column, so the text takes all remaining width.
            Grid.SetColumn(textStack, 1);
            Grid.SetRow(textStack, 0);

            var nextIcon = new SvgCachedImage
            {
                WidthRequest = 8,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            nextIcon.SetValue(CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg"));
            Grid.SetColumn(nextIcon, 2);
            Grid.SetRow(nextIcon, 0);

            var divider = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)FindResourceValue("ColorFENNEVOLightGray")
            };
            Grid.SetRow(divider, 1);
            Grid.SetColumnSpan(divider, 3);

            var grid = new Grid
            {
                Margin = new Thickness(0),
                ColumnSpacing = 0
            };
            // Column 0 has zero width, and column 2 is 8 units wide to match the icon's
            // WidthRequest.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0) });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(8) });
            grid.RowDefinitions.Add(new RowDefinition());
            // The 0.5-unit second row makes the divider a hairline, and its span of 3 columns
            // carries it across the full width.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5) });
            grid.Children.Add(textStack);
            grid.Children.Add(nextIcon);
            grid.Children.Add(divider);

            var container = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(10, 6, 10, 0),
                Spacing = 0
            };
            // The gesture sits on the outer container, so taps anywhere in the padded area count.
            container.GestureRecognizers.Add(tapGesture);
            container.Children.Add(grid);

            return new ViewCell { View = container };
        }

        private object FindResourceValue(string key)
        {
            // Checking local resources first lets a key defined on this view override an
            // application-wide key with the same name.
            if (Resources != null && Resources.TryGetValue(key, out var localValue))
                return localValue;

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;

            // Returns null when neither dictionary has the key.
            return null;
        }
    }
}
