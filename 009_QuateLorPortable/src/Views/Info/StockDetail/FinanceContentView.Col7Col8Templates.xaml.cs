/*
 * Builds two cell templates for this view. The first is a column-7 label that shows a
 * money-formatted value and turns blue when the row's level is "1". The second is a label that
 * mirrors Col8 from ViewAll's binding context. Both templates resolve their resources through a
 * lookup that checks the view's own resources before the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuateLor.Portable.Views.Info.StockDetail
{
	public partial class FinanceContentView : ContentView
	{
        private DataTemplate CreateCol7CellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // "2" goes to the converter as its parameter; if "StringToMoney" is not found, the
                // cast yields null and the text is bound without conversion.
                label.SetBinding(Label.TextProperty, new Binding("col7", BindingMode.OneWay, (IValueConverter)LookupStaticResource("StringToMoney"), "2"));

                var levelTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("level"),
                    Value = "1"
                };
                levelTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = new DynamicResource("ColorFENNEVOBlue")
                });
                label.Triggers.Add(levelTrigger);

                return label;
            });
        }

        private DataTemplate CreateViewAllCellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // Binds through ViewAll instead of the row, so every cell shows the same value.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col8", source: ViewAll));
                label.FontFamily = (string)LookupStaticResource("FontFamilyLight");
                return label;
            });
        }

        private object LookupStaticResource(string key)
        {
            object value;
            // View-level keys shadow application-level ones, and null is returned when neither
            // holds the key.
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}
