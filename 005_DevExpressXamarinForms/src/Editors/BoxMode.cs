/*
 * Explicit values start at 1, so default(BoxMode), which is zero, matches neither member.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum BoxMode {
        Outlined = 1,
        Filled = 2,
    }
}
