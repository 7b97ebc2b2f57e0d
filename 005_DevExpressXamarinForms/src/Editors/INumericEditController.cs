/*
 * Adds up and down icon click notifications, each returning a bool.
 */
namespace DevExpress.XamarinForms.Editors {
    interface INumericEditController : IEditController {
        bool SendUpIconClicked();
        bool SendDownIconClicked();
    }
}
