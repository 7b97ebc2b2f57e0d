/*
 * Event data that carries the handle and the data item of a dragged row.
 */
namespace DevExpress.XamarinForms.DataGrid {
	public class DragRowEventArgs : RowAllowEventArgs {
		public object DragItem { get; private set; }
		public DragRowEventArgs(int rowHandle, object item) : base(rowHandle) {
			DragItem = item;
		}
	}
}
