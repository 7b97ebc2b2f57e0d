/*
 * Default sits last at value 3, so default(FilterMode) is StartsWith, not Default.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum FilterMode {
        StartsWith,
        EndsWith,
        Contains,
        Default
    }
}
