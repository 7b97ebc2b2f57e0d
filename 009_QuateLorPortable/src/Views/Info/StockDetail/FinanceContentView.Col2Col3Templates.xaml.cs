/*
 * Builds two cell and header templates for the finance grid: one shows a row's col2 value through
 * a money converter and recolours it for level "1" rows, the other shows the Col3 value taken from
 * the element named ViewAll, in a light font.
 */
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.Data.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Syncfusion.SfDataGrid.XForms;
using QuateLor.Portable.ViewModels.Info;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinanceContentView : ContentView
    {
        private DataTemplate CreateCol2CellTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                // Each label made by the template takes the row item as its binding context, so
                // col2 and level are read from the same item.
                label.SetBinding(Label.TextProperty, new Binding("col2", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));

                // The trigger compares level with the string "1". On a match, the text colour
                // comes from a dynamic resource. It reverts when level changes.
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
                // ViewAll is looked up each time the template creates a label. Col3 is read from
                // that element's binding context, not the header's own.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col3", source: this.FindByName<object>("ViewAll")));
                label.FontFamily = (string)FindStaticResource("FontFamilyLight");
                return label;
            });
        }
    }
}
