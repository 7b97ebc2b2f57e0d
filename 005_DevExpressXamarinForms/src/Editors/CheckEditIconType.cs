/*
 * Internal icon states for a check editor: checked, unchecked and indeterminate.
 */
namespace DevExpress.XamarinForms.Editors {
    enum CheckEditIconType {
        Checked,
        Unchecked,
        Indeterminate
    }
}
