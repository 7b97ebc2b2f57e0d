/*
 * Internal list of thirteen icon kinds, from Start through HidePassword, numbered 0 to 12.
 */
namespace DevExpress.XamarinForms.Editors {
    enum IconType {
        Start,
        End,
        Error,
        Clear,
        Date,
        Time,
        DropDown,
        DropUp,
        Submit,
        IncValue,
        DecValue,
        ShowPassword,
        HidePassword
    }
}
