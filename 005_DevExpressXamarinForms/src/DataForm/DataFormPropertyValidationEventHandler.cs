/*
 * Delegate type for handlers that receive a sender and DataFormPropertyValidationEventArgs.
 */
namespace DevExpress.XamarinForms.DataForm {
	public delegate void DataFormPropertyValidationEventHandler(object sender, DataFormPropertyValidationEventArgs e);
}
