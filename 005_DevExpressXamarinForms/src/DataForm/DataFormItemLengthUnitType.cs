/*
 * Two length units: Absolute is zero, so it is the default, and Star is one.
 */
namespace DevExpress.XamarinForms.DataForm {
    public enum DataFormItemLengthUnitType{
        Absolute,
        Star
    }
}
