/*
 * Six positions numbered 0 to 5: Start, Top, End and Bottom come before Left and Right.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum CheckBoxPosition {
        Start,
        Top,
        End,
        Bottom,
        Left,
        Right
    }
}
