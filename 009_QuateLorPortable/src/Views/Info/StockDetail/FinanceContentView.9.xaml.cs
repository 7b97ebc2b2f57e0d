using Syncfusion.SfDataGrid.XForms;
using Syncfusion.Data.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.WindowsSpecific;
using Xamarin.Essentials;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Syncfusion.SfDataGrid.XForms;
using QuateLor.Portable.ViewModels.Info;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FinanceContentView : ContentView
    {
        private DataTemplate CreateMoneyCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // The "2" is passed as the converter parameter to StringToMoney, giving two
                // decimals.
                label.SetBinding(Label.TextProperty, new Binding("col2", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));

                // Only rows whose level is the string "1" turn blue; other rows keep the default
                // text color.
                var levelTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("level"),
                    Value = "1"
                };
                levelTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = new Xamarin.Forms.Internals.DynamicResource("ColorFENNEVOBlue")
                });
                label.Triggers.Add(levelTrigger);

                return label;
            });
        }

        private DataTemplate CreateViewAllHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // Text comes from Col3 of the ViewAll element's binding context, not from the
                // cell's own row.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col3", source: this.FindByName<object>("ViewAll")));
                label.FontFamily = (string)FindStaticResource("FontFamilyLight");
                return label;
            });
        }

        /// <summary>
        /// Walks from this view up through its parents, then falls back to application resources,
        /// so the nearest definition of a key wins. Returns null when no level defines it, so
        /// callers that cast the result get null rather than an exception.
        /// </summary>
        private object FindStaticResource(string key)
        {
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                    return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;

            return null;
        }
    }
}
