/*
 * Builds, in code, a header row for reporting-period data: a translated items caption on the left
 * and a tappable grey strip on the right that shows the current reporting period and a next arrow.
 * The strip's text is bound through ViewAll's binding context, and a tap on it calls
 * SelectReportingPeriodTapped. Both labels take their font from the FontFamilyLight resource,
 * looked up from this view outward to the application.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Navigation;
using FFImageLoading.Svg.Forms;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        /// <summary>
        /// Each read returns a new DataTemplate, and the template calls CreateReportingPeriodHeader
        /// for every header it creates, so each header gets its own views and tap handler.
        /// </summary>
        internal DataTemplate ReportingPeriodHeaderTemplate => new DataTemplate(CreateReportingPeriodHeader);

        private object CreateReportingPeriodHeader()
        {
            var grid = new Grid { ColumnSpacing = 0d };
            // Star widths split the row 4:5, so a 360-unit-wide row gives the caption 160 and the
            // period strip 200.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });

            var itemsLabel = new Label
            {
                FontFamily = GetFontFamilyLight(),
                Text = ((IMarkupExtension)new TranslateExtension { Text = "ITEMS" }).ProvideValue(null) as string,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 13d
            };
            Grid.SetColumn(itemsLabel, 0);
            grid.Children.Add(itemsLabel);

            var periodLayout = new StackLayout
            {
                Spacing = 0d,
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Color.FromRgb(242, 242, 242),
                Margin = new Thickness(0d, 5d, 0d, 5d),
                Padding = new Thickness(10d, 0d, 0d, 0d)
            };
            Grid.SetColumn(periodLayout, 1);

            var periodTap = new TapGestureRecognizer();
            // The recognizer sits on the whole strip, so a tap on the label or the arrow fires the
            // handler.
            periodTap.Tapped += SelectReportingPeriodTapped;
            periodLayout.GestureRecognizers.Add(periodTap);

            var periodLabel = new Label
            {
                FontFamily = GetFontFamilyLight(),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 13d
            };
            // The source is ViewAll, so the text follows ViewAll's binding context, not the
            // header's own context.
            periodLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.LableReportingPeriod", source: ViewAll));
            periodLayout.Children.Add(periodLabel);

            var nextIcon = new SvgCachedImage
            {
                WidthRequest = 8d,
                Margin = new Thickness(5d),
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
            };
            periodLayout.Children.Add(nextIcon);

            grid.Children.Add(periodLayout);
            return grid;
        }

        private string GetFontFamilyLight()
        {
            const string key = "FontFamilyLight";
            // The nearest element that defines the key wins; a value that is not a string returns
            // null right away instead of continuing the search.
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                    return value as string;
            }
            // Application resources are the last fallback; with no match anywhere, the labels keep
            // their default font.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue as string;
            return null;
        }
    }
}
