/*
 * Adds a time icon click notification and a flag for whether a handler is attached.
 */
namespace DevExpress.XamarinForms.Editors {
    interface ITimeEditController : IEditController {
        bool SendTimeIconClicked();
        bool HasTimeIconClickedHandler { get; }
    }
}
