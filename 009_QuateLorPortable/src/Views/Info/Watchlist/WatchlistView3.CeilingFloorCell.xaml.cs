/*
 * Builds the watchlist cell that shows the ceiling price above the floor price as one
 * right-aligned, multi-line label. LoadDataTemplate creates the label and binds two coloured spans
 * to the same item string. The spans are separated by a newline. Fonts, sizes, the background and
 * the converter come from FindStaticResource. It searches parentValues first and then the
 * application resources.
 */
namespace QuateLor.Portable.Views.Info.Watchlist
{
    using System.Collections.Generic;
    using QuateLor.Portable.Controls;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class WatchlistView3 : ContentView
    {
        private sealed partial class PriceCeilingFloorTemplate
        {
            internal object LoadDataTemplate()
            {
                var label = new Label();
                label.Margin = new Thickness(0);
                label.Padding = new Thickness(0, 0, 3, 0);
                // Each static lookup runs once, when the label is built. A missing key throws from
                // FindStaticResource, so no label is returned.
                label.BackgroundColor = (Color)FindStaticResource("ColorWatchlistBg2");
                label.FontFamily = (string)FindStaticResource("FontFamilyRegular");
                label.FontSize = (double)FindStaticResource("CellTextSize");
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.HorizontalTextAlignment = TextAlignment.End;
                label.MaxLines = 3;
                label.VerticalOptions = LayoutOptions.FillAndExpand;
                label.VerticalTextAlignment = TextAlignment.Center;

                var formattedText = new FormattedString();

                var ceilingSpan = new Span();
                // The ceiling span and the floor span bind the same property. Only the converter
                // parameter differs, "1" here and "2" below, so swapping the parameters swaps what
                // the two lines show.
                ceilingSpan.SetBinding(Span.TextProperty, new Binding(
                    "Item.PriceCeilingFloorColumnStr",
                    converter: (IValueConverter)FindStaticResource("WatchListConverter"),
                    converterParameter: "1"));
                // The span colours are dynamic resources, so a later change to ColorCeilPrice or
                // ColorFloorPrice updates the cell. The static lookups above do not.
                ceilingSpan.SetDynamicResource(Span.TextColorProperty, "ColorCeilPrice");
                formattedText.Spans.Add(ceilingSpan);

                var lineBreakSpan = new Span();
                // This span puts the floor value on the line beneath the ceiling value.
                lineBreakSpan.Text = "\n";
                formattedText.Spans.Add(lineBreakSpan);

                var floorSpan = new Span();
                floorSpan.SetBinding(Span.TextProperty, new Binding(
                    "Item.PriceCeilingFloorColumnStr",
                    converter: (IValueConverter)FindStaticResource("WatchListConverter"),
                    converterParameter: "2"));
                floorSpan.SetDynamicResource(Span.TextColorProperty, "ColorFloorPrice");
                formattedText.Spans.Add(floorSpan);

                label.FormattedText = formattedText;
                return label;
            }

            private object FindStaticResource(string key)
            {
                // When parentValues is null, the search goes straight to the application
                // resources.
                if (parentValues != null)
                {
                    // The first match wins, in enumeration order. A parent can match as a
                    // ResourceDictionary itself or through the Resources of a VisualElement.
                    foreach (var parent in parentValues)
                    {
                        if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var dictionaryValue))
                            return dictionaryValue;
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var elementValue))
                            return elementValue;
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
