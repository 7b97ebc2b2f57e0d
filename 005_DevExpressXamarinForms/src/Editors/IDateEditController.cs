/*
 * Adds a date icon click notification that returns a bool, plus a flag for whether a handler is
 * attached.
 */
namespace DevExpress.XamarinForms.Editors {
    interface IDateEditController : IEditController {
        bool SendDateIconClicked();
        bool HasDateIconClickedHandler { get; }
    }
}
