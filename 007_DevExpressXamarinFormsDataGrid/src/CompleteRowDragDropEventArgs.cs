/*
 * Event data naming the row handle and the data item of a row whose drag-and-drop has completed.
 */
namespace DevExpress.XamarinForms.DataGrid {
	public class CompleteRowDragDropEventArgs : RowEventArgs {
		public object Item { get; private set; }
		public CompleteRowDragDropEventArgs(int rowHandle, object item) : base(rowHandle) {
			Item = item;
		}
	}
}
