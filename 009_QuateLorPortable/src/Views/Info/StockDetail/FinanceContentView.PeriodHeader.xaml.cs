/*
 * Builds the finance section's header row in code: a light-font "ITEMS" label next to a tappable
 * grey box that holds a period label and an arrow icon. The period label's text follows the
 * DateType of ViewAll's binding context through data triggers, and a tap on the box goes to
 * SelectReportingPeriodTapped. Fonts come from this view's resources, or else the application's,
 * and every text passes through TranslateExtension.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinanceContentView : ContentView
    {
        /// <summary>
        /// Each call builds a new header, so each header it returns gets its own tap recognizer
        /// wired to the handler.
        /// </summary>
        private View LoadReportingPeriodHeader()
        {
            var header = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            header.Children.Add(new Label
            {
                Text = Translate("ITEMS"),
                FontFamily = (string)FindResource("FontFamilyLight"),
                HorizontalTextAlignment = TextAlignment.Start
            });

            var periodSelector = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Color.FromHex("#F2F2F2"),
                Margin = new Thickness(10, 5, 0, 5),
                Padding = new Thickness(10, 0, 0, 0)
            };

            // The recognizer sits on the whole grey box, so a tap on either the label or the arrow
            // starts period selection.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += SelectReportingPeriodTapped;
            periodSelector.GestureRecognizers.Add(tapGesture);

            var periodLabel = new Label
            {
                Text = Translate("QUARTER"),
                HorizontalTextAlignment = TextAlignment.Start,
                FontFamily = (string)FindResource("FontFamilyLight")
            };
            // A DataTrigger's setter applies only while the bound value equals Value, so any
            // DateType other than the year or quarter value leaves the "QUARTER" text set above.
            periodLabel.Triggers.Add(CreatePeriodTrigger(AppSettings.DateTypeYear, "YEAR"));
            periodLabel.Triggers.Add(CreatePeriodTrigger(AppSettings.DateTypeQuarter, "QUARTER"));
            periodSelector.Children.Add(periodLabel);

            periodSelector.Children.Add(new SvgCachedImage
            {
                WidthRequest = 8,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(5),
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter()
                    .ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_next_lightgray.svg")
            });

            header.Children.Add(periodSelector);
            return header;
        }

        private DataTrigger CreatePeriodTrigger(string dateType, string textKey)
        {
            // The binding's source is ViewAll rather than the label's own context, so DateType is
            // read from ViewAll's BindingContext. The text is translated once, when the trigger is
            // built.
            var trigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("BindingContext.DateType", source: ViewAll),
                Value = dateType
            };
            trigger.Setters.Add(new Setter
            {
                Property = Label.TextProperty,
                Value = Translate(textKey)
            });
            return trigger;
        }

        private object FindResource(string key)
        {
            // The null check covers a view with no local dictionary, and a key found here shadows
            // the application's entry.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // This indexer throws KeyNotFoundException when neither dictionary holds the key.
            return Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            // ProvideValue gets a null service provider, so the translation runs with no XAML
            // context.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
    }
}
