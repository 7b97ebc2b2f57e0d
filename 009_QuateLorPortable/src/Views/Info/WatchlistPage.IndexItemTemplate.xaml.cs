/*
 * Builds, in code, the cell for each row of the watchlist's index list: a ViewCell whose tappable
 * content holds two single-line labels made of formatted spans. The first label shows index code,
 * value, change and change percent, with background and text colors bound per item; the second
 * shows volume and total value after captions from TranslateExtension. Span fonts are looked up by
 * resource key, first in the page's resources and then in the application's. A tap sends the row
 * item to a command on the list view's binding context.
 */
using System;
using QuateLor.Portable.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    public partial class WatchlistPage : ContentPage
    {
        /// <summary>
        /// Creates new gesture, spans and labels on each call, so no two rows share bindings;
        /// bindings without an explicit source resolve against the cell's binding context.
        /// </summary>
        private object LoadDataTemplate()
        {
            var tapGesture = new TapGestureRecognizer();
            // The command is read through ListViewIndexes rather than the row item, because the
            // row item is the binding context here and the command sits on the list's own
            // BindingContext.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemIndexCommand", source: ListViewIndexes));
            // Path "." passes the whole row item as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var indexText = new FormattedString();

            var indexCodeSpan = CreateSpan("FontHelvBold", 13);
            indexCodeSpan.SetBinding(Span.TextProperty, new Binding("IndexCode"));
            indexCodeSpan.TextColor = Color.White;
            indexText.Spans.Add(indexCodeSpan);

            var separatorSpan = CreateSpan("FontHelvBold", 13, ": ");
            separatorSpan.TextColor = Color.White;
            indexText.Spans.Add(separatorSpan);

            var indexValueSpan = CreateSpan("FontFamilyRegular", 13);
            // Value, change and change percent all take their text color from ChangeColor, but
            // each span binds its own background property.
            indexValueSpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorChangeBg", BindingMode.OneWay));
            indexValueSpan.SetBinding(Span.TextProperty, new Binding("IndexValue", BindingMode.OneWay));
            indexValueSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColor"));
            indexText.Spans.Add(indexValueSpan);

            // Literal two-space spacer; it has no bindings, so it keeps the label's default
            // colors.
            indexText.Spans.Add(CreateSpan("FontFamilyRegular", 13, "  "));

            var changeSpan = CreateSpan("FontFamilyRegular", 13);
            changeSpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorChangeBg", BindingMode.OneWay));
            changeSpan.SetBinding(Span.TextProperty, new Binding("Change", BindingMode.OneWay));
            changeSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColor"));
            indexText.Spans.Add(changeSpan);

            indexText.Spans.Add(CreateSpan("FontFamilyRegular", 13, "  "));

            var changePercentSpan = CreateSpan("FontFamilyRegular", 13);
            changePercentSpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorChangePercentBg", BindingMode.OneWay));
            // The N format applies the current culture's group separators and default decimal
            // count, e.g. 1.2345 becomes " 1.23%" where that default is two.
            changePercentSpan.SetBinding(Span.TextProperty, new Binding("ChangePercent", BindingMode.OneWay, stringFormat: " {0:N}%"));
            changePercentSpan.SetBinding(Span.TextColorProperty, new Binding("ChangeColor"));
            indexText.Spans.Add(changePercentSpan);

            // MaxLines of one keeps the row to a single line of text.
            var indexLabel = new Label
            {
                Margin = new Thickness(0),
                MaxLines = 1,
                VerticalOptions = LayoutOptions.Center,
                FormattedText = indexText
            };

            var quantityText = new FormattedString();

            // The caption is fixed when the cell is built, so a later language change does not
            // update cells that already exist.
            var volumeCaptionSpan = CreateSpan("FontFamilyRegular", 12, (string)new TranslateExtension { Text = "Volumn1" }.ProvideValue(null));
            volumeCaptionSpan.TextColor = Color.White;
            quantityText.Spans.Add(volumeCaptionSpan);

            var volumeSeparatorSpan = CreateSpan("FontFamilyRegular", 12, " ");
            volumeSeparatorSpan.TextColor = Color.White;
            quantityText.Spans.Add(volumeSeparatorSpan);

            var totalQtySpan = CreateSpan("FontFamilyRegular", 12);
            totalQtySpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorTotalQtyBg", BindingMode.OneWay));
            totalQtySpan.SetBinding(Span.TextProperty, new Binding("TotalQty", BindingMode.OneWay));
            totalQtySpan.TextColor = Color.White;
            quantityText.Spans.Add(totalQtySpan);

            var gapSpan = CreateSpan("FontFamilyRegular", 12, " ");
            gapSpan.TextColor = Color.White;
            quantityText.Spans.Add(gapSpan);

            var valueCaptionSpan = CreateSpan("FontFamilyRegular", 12, (string)new TranslateExtension { Text = "Value1" }.ProvideValue(null));
            valueCaptionSpan.TextColor = Color.White;
            quantityText.Spans.Add(valueCaptionSpan);

            var valueSeparatorSpan = CreateSpan("FontFamilyRegular", 12, " ");
            valueSeparatorSpan.TextColor = Color.White;
            quantityText.Spans.Add(valueSeparatorSpan);

            var totalValueSpan = CreateSpan("FontFamilyRegular", 12);
            totalValueSpan.SetBinding(Span.BackgroundColorProperty, new Binding("ColorTotalValBg", BindingMode.OneWay));
            totalValueSpan.SetBinding(Span.TextProperty, new Binding("TotalValue", BindingMode.OneWay));
            totalValueSpan.TextColor = Color.White;
            quantityText.Spans.Add(totalValueSpan);

            var quantityLabel = new Label
            {
                StyleId = "LabelQuantity",
                Margin = new Thickness(0),
                MaxLines = 1,
                VerticalOptions = LayoutOptions.Center,
                FormattedText = quantityText
            };

            // Height differs by platform: 120 on Android, 100 on iOS.
            var layout = new StackLayout
            {
                Padding = new Thickness(4, 0, 8, 0),
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = new OnPlatform<double> { Android = 120, iOS = 100 }
            };
            layout.Children.Add(indexLabel);
            layout.Children.Add(quantityLabel);

            var content = new ContentView
            {
                BackgroundColor = Color.Transparent,
                Content = layout
            };
            // The tap is attached to the ContentView wrapping both labels, not to either label.
            content.GestureRecognizers.Add(tapGesture);

            return new ViewCell
            {
                View = content
            };
        }

        /// <summary>
        /// Leaves Text unset when text is null, so a later SetBinding on Text is not overwritten;
        /// literal text is only for captions and spacers.
        /// </summary>
        private Span CreateSpan(string fontKey, double fontSize, string text = null)
        {
            var span = new Span
            {
                FontFamily = GetResourceString(fontKey),
                FontSize = fontSize
            };
            if (text != null)
            {
                span.Text = text;
            }
            return span;
        }

        private string GetResourceString(string key)
        {
            object value = null;
            // Falls back to application resources only when the page lacks the key and an
            // application exists; if neither has it, value stays null.
            if (!Resources.TryGetValue(key, out value) && Application.Current != null)
            {
                Application.Current.Resources.TryGetValue(key, out value);
            }
            if (value is OnPlatform<string> platformValue)
            {
                // Implicit conversion picks the entry for the running platform.
                return platformValue;
            }
            // Any other non-string value also yields null, leaving the span on its default font.
            return value as string;
        }
    }
}
