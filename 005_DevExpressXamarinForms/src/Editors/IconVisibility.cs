/*
 * Three icon visibility choices, Never, Always and Auto, numbered 0 to 2, with Never as the
 * default.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum IconVisibility {
        Never,
        Always,
        Auto
    }
}
