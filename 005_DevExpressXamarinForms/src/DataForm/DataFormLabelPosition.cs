/*
 * Three label placements, Left, Right and Top, numbered 0 to 2, with Left as the default.
 */
namespace DevExpress.XamarinForms.DataForm {
    public enum DataFormLabelPosition {
        Left,
        Right,
        Top
    }
}
