// Stand-in for Syncfusion.SfDataGrid.XForms.GroupColumnDescription (not served): group rows by a property,
// optionally through a converter.
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public class GroupColumnDescription
    {
        public string ColumnName { get; set; }

        public IValueConverter Converter { get; set; }
    }
}
