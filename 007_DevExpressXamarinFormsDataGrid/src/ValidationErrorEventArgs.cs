/*
 * Event data holding a read-only error message that is set at construction.
 */
using System;

namespace DevExpress.XamarinForms.DataGrid {
	public class ValidationErrorEventArgs : EventArgs {
		public ValidationErrorEventArgs(string errorContent) {
			ErrorContent = errorContent;
		}
		public string ErrorContent { get; private set; }
	}
}
