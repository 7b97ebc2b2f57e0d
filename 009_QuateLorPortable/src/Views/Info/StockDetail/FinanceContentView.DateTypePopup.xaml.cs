/*
 * Builds, in code, a small two-option selector: a fixed-size white grid with a "quarter" label and
 * a "year" label, split by a thin gray column. Each label carries its own tap recognizer, wired to
 * a separate handler of this partial class, so a choice is reported through those handlers rather
 * than through any return value. The grid is the only thing handed back.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfDataGrid.XForms.DataPager;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using Syncfusion.SfListView.XForms;
using Syncfusion.XForms.PopupLayout;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinanceContentView : ContentView
    {
        /// <summary>
        /// Returns the grid typed as object. Every call builds a new view tree and new recognizers,
        /// so no view instance is shared between calls.
        /// </summary>
        object LoadDataTemplate()
        {
            // Two separate recognizers send quarter taps and year taps to different handlers.
            var quarterTap = new TapGestureRecognizer();
            quarterTap.Tapped += DateType_OnTapped;
            var yearTap = new TapGestureRecognizer();
            yearTap.Tapped += DateType_OnTappedY;

            // Column widths are absolute: 80 + 0.5 + 80 adds up to the 160.5 width requested for
            // the grid.
            var Grid = new Grid
            {
                WidthRequest = 160.5,
                HeightRequest = 30,
                Padding = new Thickness(0, 0, 10, 0),
                ColumnSpacing = 0,
                BackgroundColor = Color.White,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("80")},
                    new ColumnDefinition{Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("0.5")},
                    new ColumnDefinition{Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("80")},
                },
                Children =
                {
                    {
                        new Label
                        {
                            // The resource lookups below throw if a key is missing from the
                            // application resources or holds a value of another type. Both keys
                            // must therefore exist before this method runs.
                            Margin = new Thickness(0),

                            FontFamily = (string)Application.Current.Resources["SfFontFamilyLight"],
                            FontSize = Convert.ToDouble("13"),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                            VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),

                            Text = (string)new TranslateExtension { Text = "QUARTER" }.ProvideValue(null),
                            GestureRecognizers = { quarterTap },
                        },
                        0, 0
                    },

                    {
                        new Label
                        {
                            // This label shows no text. Its gray background, filling the 0.5-wide
                            // middle column, draws the divider between the two options.
                            BackgroundColor = (Color)Application.Current.Resources["ColorFENNEVOLightGray"],
                            WidthRequest = 30,
                            HeightRequest = 0.5,
                        },
                        1, 0
                    },

                    {
                        new Label
                        {
                            // Styled the same as the quarter label so the two options look alike.
                            // Only the text key and the recognizer differ.
                            Margin = new Thickness(0),

                            FontFamily = (string)Application.Current.Resources["SfFontFamilyLight"],
                            FontSize = Convert.ToDouble("13"),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            HorizontalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),
                            VerticalTextAlignment = (TextAlignment)new TextAlignmentConverter().ConvertFromInvariantString("Center"),

                            Text = (string)new TranslateExtension { Text = "YEAR" }.ProvideValue(null),
                            GestureRecognizers = { yearTap },
                        },
                        2, 0
                    },
                }
            };

            return Grid;
        }
    }
}
