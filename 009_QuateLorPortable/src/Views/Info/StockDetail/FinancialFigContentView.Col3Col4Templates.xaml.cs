/*
 * Builds the cell templates for the third and fourth columns of a financial-figures grid as labels
 * made in code, right-aligned and vertically centred. Column 3 formats each row's col3 through a
 * money converter. Column 4 shows a value from the element named ViewAll rather than from the row.
 * Fonts and converters come from a lookup that searches the view's parent chain before the
 * application's resources.
 */
using Xamarin.Forms; 

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        private DataTemplate CreateColumn3CellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)LookupStaticResource("FontFamilyLight"),
                    MaxLines = 1
                };
                // The "2" is passed to the StringToMoney converter unchanged as its parameter.
                label.SetBinding(Label.TextProperty, new Binding("col3", BindingMode.OneWay, (IValueConverter)LookupStaticResource("StringToMoney"), "2"));
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.VerticalOptions = LayoutOptions.FillAndExpand;
                label.HorizontalTextAlignment = TextAlignment.End;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.FontSize = 12;
                return label;
            });
        }

        private DataTemplate CreateColumn4CellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)LookupStaticResource("FontFamilyLight")
                };
                // ViewAll is looked up each time a cell is created, so every cell shows that
                // element's Col4 value.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col4", source: FindByName("ViewAll")));
                label.HorizontalOptions = LayoutOptions.FillAndExpand;
                label.VerticalOptions = LayoutOptions.FillAndExpand;
                label.HorizontalTextAlignment = TextAlignment.End;
                label.VerticalTextAlignment = TextAlignment.Center;
                label.FontSize = 13;
                return label;
            });
        }

        private object LookupStaticResource(string key)
        {
            // The nearest dictionary holding the key wins.
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out object value))
                    return value;
            }

            // Returns null when no dictionary has the key, including when Application.Current is
            // null.
            object appValue = null;
            Application.Current?.Resources?.TryGetValue(key, out appValue);
            return appValue;
        }
    }
}
