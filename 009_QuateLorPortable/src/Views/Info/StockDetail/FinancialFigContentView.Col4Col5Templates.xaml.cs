/*
 * Builds the Col4 and Col5 cell templates, each producing a right-aligned, vertically centred
 * light-font label; the two differ in font size and binding. Both get their font and converter
 * through GetResource, which checks this view's resources before the application's.
 */
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        private DataTemplate CreateCol4Template()
        {
            // The factory runs each time the template creates content, so each cell gets its own
            // Label and binding.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)GetResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 12
                };
                label.SetBinding(Label.TextProperty,
                    new Binding("col4", BindingMode.OneWay, (IValueConverter)GetResource("StringToMoney"), "2"));
                return label;
            });
        }

        private DataTemplate CreateCol5Template()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)GetResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13
                };
                // The source is the element named ViewAll, not the row, so every cell shows that
                // element's BindingContext.Col5; the lookup runs as each cell is created.
                label.SetBinding(Label.TextProperty,
                    new Binding("BindingContext.Col5", source: FindByName("ViewAll")));
                return label;
            });
        }

        private object GetResource(string key)
        {
            // Local resources win over application ones; a key found in neither returns null, and
            // the casts above pass that null on.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
