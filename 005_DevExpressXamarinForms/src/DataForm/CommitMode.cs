/*
 * Defines five commit-mode names over three values, because Manual equals Manually and Input
 * equals PropertyChanged.
 */
namespace DevExpress.XamarinForms.DataForm {
    public enum CommitMode { Manually, LostFocus, PropertyChanged, Manual = Manually, Input = PropertyChanged }
}
