/*
 * Builds two column cell templates, each producing a right-aligned, vertically centred label in
 * the light font family with one-way bound text; the col5 template reads the row item, the col6
 * template reads a named element.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        private DataTemplate CreateCol5CellTemplate()
        {
            // Static resources are looked up inside the factory, so each created label fetches
            // them anew.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)FindStaticResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 12
                };
                // The item's col5 value passes through the StringToMoney converter with parameter
                // "2".
                label.SetBinding(Label.TextProperty,
                    new Binding("col5", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));
                return label;
            });
        }

        private DataTemplate CreateViewAllCol6Template()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)FindStaticResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13
                };
                // ViewAll is looked up each time a cell is created, so every cell shows that
                // element's BindingContext.Col6 instead of a value from its own row item.
                label.SetBinding(Label.TextProperty,
                    new Binding("BindingContext.Col6", source: FindByName("ViewAll")));
                return label;
            });
        }
    }
}
