/*
 * Builds, in code, two single-line labels for a financial figures view: a cell template for the
 * col2 value and a header template for the third column. Both are right-aligned and vertically
 * centred, and both take their font family and converter from a resource lookup that checks this
 * view's own resources before the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        private DataTemplate CreateCol2CellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)GetStaticResource("FontFamilyLight"),
                    MaxLines = 1
                };
                // The bound col2 value passes through the StringToMoney converter with parameter
                // "2". If that resource is absent, the converter is null and the value shows
                // unconverted.
                label.SetBinding(Label.TextProperty, new Binding("col2", BindingMode.OneWay, (IValueConverter)GetStaticResource("StringToMoney"), "2"));
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.VerticalOptions = LayoutOptions.FillAndExpand;
                label.HorizontalTextAlignment = TextAlignment.End;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.FontSize = 12;
                return label;
            });
        }

        private DataTemplate CreateCol3HeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)GetStaticResource("FontFamilyLight")
                };
                // The header reads Col3 from the BindingContext of the element named ViewAll, not
                // from the template's own context.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col3", source: this.FindByName<Element>("ViewAll")));
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.VerticalOptions = LayoutOptions.FillAndExpand;
                label.HorizontalTextAlignment = TextAlignment.End;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.FontSize = 13;
                return label;
            });
        }

        private object GetStaticResource(string key)
        {
            object value;
            // View resources take precedence. A key found in neither dictionary yields null, so
            // the FontFamily casts then give null.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
