/*
 * Round is zero, so it is the default, and Cut is one.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum CornerMode {
        Round = 0,
        Cut = 1,
    }
}
