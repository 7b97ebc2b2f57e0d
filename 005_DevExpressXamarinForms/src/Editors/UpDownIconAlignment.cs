/*
 * Up/down icon alignment of Start, End or Both, numbered 0 to 2, with Start as the default.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum UpDownIconAlignment {
        Start,
        End,
        Both
    }
}
