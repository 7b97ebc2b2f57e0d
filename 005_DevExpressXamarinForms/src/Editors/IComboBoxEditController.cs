/*
 * Adds a per-item filter notification that takes an item and the constraint text and returns a
 * bool.
 */
namespace DevExpress.XamarinForms.Editors {
    interface IComboBoxEditController : IItemsController {
        bool SendFilterItemEvent(object item, string constraint);
    }
}
