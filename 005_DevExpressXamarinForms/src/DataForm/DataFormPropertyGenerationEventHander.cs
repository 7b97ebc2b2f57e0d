/*
 * Delegate type for handlers that receive a sender and DataFormPropertyGenerationEventArgs.
 */
namespace DevExpress.XamarinForms.DataForm {
    public delegate void DataFormPropertyGenerationEventHandler(object sender, DataFormPropertyGenerationEventArgs e);
}
