/*
 * Three causes of a text change, numbered 0 to 2, which are passed to SendTextChanged.
 */
namespace DevExpress.XamarinForms.Editors {
    public enum AutoCompleteEditTextChangeReason {
        UserInput,
        ProgrammaticChange,
        SuggestionChosen,
    }
}
