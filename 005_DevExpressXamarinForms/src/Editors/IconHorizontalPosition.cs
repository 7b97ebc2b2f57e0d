/*
 * Two icon sides: Left is zero and Right is one.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum IconHorizontalPosition {
        Left,
        Right
    }
}
