/*
 * Two loading progress modes: Auto is the default at zero and Manual is one.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum LoadingProgressMode {
        Auto,
        Manual,
    }
}
