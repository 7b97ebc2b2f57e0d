/*
 * Builds, in code, the content template for a period selector: a fixed-width row with a translated
 * quarter label, a thin separator and a translated year label, each label wired to its own tap
 * handler on this view. CreatePeriodSelectorTemplate calls CreatePeriodLabel once per label inside
 * the template factory, so each instance the template produces gets its own labels and gesture
 * recognizers.
 */
using System;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Rg.Plugins.Popup.Services;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        private DataTemplate CreatePeriodSelectorTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    WidthRequest = 160.5,
                    HeightRequest = 30,
                    Padding = new Thickness(0, 0, 10, 0),
                    ColumnSpacing = 0
                };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
                // The middle column holds the separator, so the column widths 80 + 0.5 + 80 add up
                // to 160.5, the grid's width request, with column spacing set to zero.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0.5) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });

                var quarterLabel = CreatePeriodLabel("QUARTER", ClickTappedQuarterTapped);
                Grid.SetColumn(quarterLabel, 0);
                grid.Children.Add(quarterLabel);

                var separator = new Label
                {
                    WidthRequest = 30,
                    HeightRequest = 0.5
                };
                // A dynamic resource lets the separator color follow later changes to that
                // resource.
                separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorFENNEVOLightGray");
                Grid.SetColumn(separator, 1);
                grid.Children.Add(separator);

                var yearLabel = CreatePeriodLabel("YEAR", ClickTappedYearTapped);
                Grid.SetColumn(yearLabel, 2);
                grid.Children.Add(yearLabel);

                return grid;
            });
        }

        private Label CreatePeriodLabel(string textKey, EventHandler tapped)
        {
            // Text is resolved once through TranslateExtension with a null service provider, so it
            // is a plain string rather than a binding.
            var label = new Label
            {
                Margin = new Thickness(0),
                FontSize = 13,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Text = (string)new TranslateExtension { Text = textKey }.ProvideValue(null)
            };
            label.SetDynamicResource(Label.FontFamilyProperty, "FontFamilyLight");

            // Each label gets its own recognizer that raises the handler passed in when the label
            // is tapped.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += tapped;
            label.GestureRecognizers.Add(tapGesture);

            return label;
        }
    }
}
