/*
 * Internal controller for an autocomplete editor that adds text-change, suggestion-chosen and
 * query-submit notifications to the items controller.
 */
namespace DevExpress.XamarinForms.Editors {
    interface IAutoCompleteEditController : IItemsController {
        void SendTextChanged(AutoCompleteEditTextChangeReason reason);
        void SendSuggestionChosen();
        void SendQuerySubmited();
    }
}
