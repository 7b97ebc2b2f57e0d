/*
 * Builds, in code, a grid cell label and a header label. The cell label shows the row's col6
 * through the StringToMoney converter and turns blue when level is "1". The header label tracks
 * Col7 on the binding context of the element named ViewAll. Both read
 * Application.Current.Resources keys, which must exist.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail {

    [XamlFilePath("Views/Info/StockDetail/FinanceContentView.xaml")]
    public partial class FinanceContentView : ContentView {

        private object LoadCol6CellTemplate() {
            var label = new Label();
            // The setter applies only while the row's level equals "1" and reverts when the value
            // changes.
            label.Triggers.Add(new DataTrigger(typeof(Label)) {
                Binding = new Binding("level"),
                Value = "1",
                Setters = { new Setter { Property = Label.TextColorProperty, Value = new DynamicResource("ColorFENNEVOBlue") } }
            });

            label.SetBinding(Label.TextProperty, new Binding("col6", mode: BindingMode.OneWay, converter: (IValueConverter)Application.Current.Resources["StringToMoney"], converterParameter: "2"));
            return label;
        }

        private object LoadHeaderTemplate() {
            var label = new Label();
            // The path goes through BindingContext, so the header follows later changes to Col7 or
            // to the ViewAll context.
            label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col7", source: FindByName("ViewAll")));
            label.FontFamily = (string)Application.Current.Resources["FontFamilyLight"];
            return label;
        }
    }
}
