/*
 * Builds a finance grid's third-column cell template and fourth-column header template in code,
 * looking up resources the way XAML StaticResource does. Lookups run inside the template
 * factories, so they happen when each cell or header is created.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinanceContentView : ContentView
    {
        private object FindStaticResource(string key)
        {
            // Walks up the parent chain so the nearest dictionary wins; an Application ancestor is
            // checked separately because it is not a VisualElement.
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources.TryGetValue(key, out var value))
                    return value;
                if (element is Application application && application.Resources.TryGetValue(key, out var appValue))
                    return appValue;
            }

            // Fallback for a view not yet attached under the application.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var currentValue))
                return currentValue;

            // Like XAML, a missing key fails at creation instead of yielding null.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }

        private DataTemplate CreateCol3CellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, new Binding("col3", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));

                // Rows whose level is "1" get the blue text; DynamicResource keeps that color
                // tracking later resource changes.
                var levelTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("level"),
                    Value = "1"
                };
                var colorSetter = new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = new DynamicResource("ColorFENNEVOBlue")
                };
                levelTrigger.Setters.Add(colorSetter);
                label.Triggers.Add(levelTrigger);

                return label;
            });
        }

        private DataTemplate CreateCol4HeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // Text comes from ViewAll's binding context, not the header's own.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col4", source: ViewAll));
                label.FontFamily = (string)FindStaticResource("FontFamilyLight");
                return label;
            });
        }
    }
}
