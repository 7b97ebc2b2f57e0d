using System;

namespace DevExpress.XamarinForms.DataGrid {
	/// <summary>
	/// Created with ErrorContent set to null. A handler sets it to report that the edited value is
	/// invalid.
	/// </summary>
	public class DataGridValidationEventArgs : EventArgs {
		public object NewValue { get; private set; }
		public object OldValue { get; private set; }
		public object Item { get; private set; }
		public int RowHandle { get; private set; }
		public string FieldName { get; private set; }
		/// <summary>
		/// Gets or sets a message describing the error which was detected during validation.
		/// </summary>
		public string ErrorContent { get; set; }
		public DataGridValidationEventArgs(object newValue, object oldValue, object item, string fieldName, int rowHandle) {
			NewValue = newValue;
			OldValue = oldValue;
			Item = item;
			FieldName = fieldName;
			RowHandle = rowHandle;
			ErrorContent = null;
		}
	}
}
