/*
 * Event data for dropping a dragged row; it extends the drag data with the target row's handle and
 * item.
 */
namespace DevExpress.XamarinForms.DataGrid {
	public class DropRowEventArgs : DragRowEventArgs {
		public object DropItem { get; private set; }
		public int DropRowHandle { get; private set; }
		public DropRowEventArgs(int rowHandle, object item, object dropItem, int dropRowHandle) : base(rowHandle, item) {
			DropItem = dropItem;
			DropRowHandle = dropRowHandle;
		}
	}
}
