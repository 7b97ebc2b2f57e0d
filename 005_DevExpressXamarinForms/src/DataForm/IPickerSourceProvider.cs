/*
 * Public hook that returns a non-generic item sequence for a picker, keyed by property name.
 */
using System.Collections;

namespace DevExpress.XamarinForms.DataForm {
    public interface IPickerSourceProvider {
        IEnumerable GetSource(string propertyName);
    }
}
