/*
 * Twelve-hour, twenty-four-hour or Auto time format, numbered 0 to 2, with HourFormat12 as the
 * default.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum TimeFormatMode {
        HourFormat12,
        HourFormat24,
        Auto
    }
}
