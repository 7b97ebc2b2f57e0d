/*
 * Internal list of fourteen editor kinds, numbered 0 to 13, with Custom last; having no access
 * modifier, it stays inside this assembly.
 */
namespace DevExpress.XamarinForms.DataForm {
    enum EditorType {
        Text,
        MultilineText,
        Numeric,
        Mask,
        Percent,
        Currency,
        DateTime,
        Date,
        Time,
        Switch,
        Checkbox,
        Picker,
        Password,
        Custom
    }
}
