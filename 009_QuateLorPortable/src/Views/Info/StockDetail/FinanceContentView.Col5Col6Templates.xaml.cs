/*
 * Builds, in code, the labels used by the finance grid's amount cells and its column-6 header. The
 * amount label shows col5 through the StringToMoney converter with parameter "2". The header label
 * takes its text from Col6 on the BindingContext of the element named ViewAll.
 */
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinanceContentView : ContentView
    {
        private sealed partial class AmountCellTemplate
        {
            internal object LoadDataTemplate()
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, new Binding("col5", BindingMode.OneWay, (IValueConverter)Application.Current.Resources["StringToMoney"], "2"));
                // While level equals "1", the setter applies the dynamic blue color. When level
                // changes away from that value, the trigger reverts the label to its previous
                // color.
                var dataTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("level"),
                    Value = "1"
                };
                dataTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = new DynamicResource("ColorFENNEVOBlue")
                });
                label.Triggers.Add(dataTrigger);
                return label;
            }
        }

        private sealed class Col6HeaderTemplate
        {
            internal object[] parentValues;
            internal FinanceContentView root;
            public Col6HeaderTemplate() { }
            internal object LoadDataTemplate()
            {
                var label = new Label();
                // root must be assigned before this runs, because a null root throws here.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col6", source: root.FindByName<Element>("ViewAll")));
                // The direct cast throws if the resource is not a string.
                label.FontFamily = (string)Application.Current.Resources["FontFamilyLight"];
                return label;
            }
        }

        private sealed partial class CellTemplate
        {
            internal object[] parentValues;
            internal FinanceContentView root;
            public CellTemplate() { }
        }
    }
}
